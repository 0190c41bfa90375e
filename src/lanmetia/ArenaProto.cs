/*
 * Arena state holding rank, refresh and buy counters, a win count, a first-battle flag, and two
 * repeated lists, opponents and retinueFormation. Scalars default to 0 or false when absent. Both
 * lists are created empty and filled by appending during deserialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ArenaProto")]
	public class ArenaProto : IExtensible
	{
		/// <summary>
		/// A rank of 0 is both the default and what an omitted tag 1 decodes to.
		/// </summary>
		private int _rank;
		[ProtoMember(1, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private int _refreshTimes;
		[ProtoMember(2, IsRequired = false, Name="refreshTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int refreshTimes
		{
			get { return _refreshTimes; }
			set { _refreshTimes = value; }
		}

		private int _buyTimes;
		[ProtoMember(3, IsRequired = false, Name="buyTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyTimes
		{
			get { return _buyTimes; }
			set { _buyTimes = value; }
		}

		/// <summary>
		/// Holds repeated OpponentProto entries under tag 4, kept in wire order. Decoding into a
		/// reused ArenaProto adds to the existing opponents instead of replacing them.
		/// </summary>
		private readonly List<OpponentProto> _opponents = new List<OpponentProto>();
		[ProtoMember(4, Name="opponents", DataFormat = DataFormat.Default)]
		public List<OpponentProto> opponents
		{
			get { return _opponents; }
		}

		private int _winBattles;
		[ProtoMember(5, IsRequired = false, Name="winBattles", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int winBattles
		{
			get { return _winBattles; }
			set { _winBattles = value; }
		}

		private readonly List<RetinueFormationProto> _retinueFormation = new List<RetinueFormationProto>();
		[ProtoMember(6, Name="retinueFormation", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> retinueFormation
		{
			get { return _retinueFormation; }
		}

		/// <summary>
		/// Only a true value is written, so false and absent cannot be told apart.
		/// </summary>
		private bool _isBattleFirst;
		[ProtoMember(7, IsRequired = false, Name="isBattleFirst", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isBattleFirst
		{
			get { return _isBattleFirst; }
			set { _isBattleFirst = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
