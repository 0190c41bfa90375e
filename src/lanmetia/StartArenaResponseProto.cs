/*
 * Answers an arena start as a protobuf-net message: a required result code, rank and battle count,
 * the opponents list, a win flag, an optional battle info message and reward items. The two lists
 * are readonly and appended to during reading, and battleInfo stays null unless its field is
 * present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StartArenaResponseProto")]
	public class StartArenaResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _rank;
		[ProtoMember(2, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private int _battleTimes;
		[ProtoMember(3, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleTimes
		{
			get { return _battleTimes; }
			set { _battleTimes = value; }
		}

		private readonly List<OpponentProto> _opponents = new List<OpponentProto>();
		[ProtoMember(4, Name="opponents", DataFormat = DataFormat.Default)]
		public List<OpponentProto> opponents
		{
			get { return _opponents; }
		}

		/// <summary>
		/// With DataFormat.Default, a bool is a varint 0 or 1. False is the default and is not
		/// written, so an absent field reads as false.
		/// </summary>
		private bool _isWin;
		[ProtoMember(5, IsRequired = false, Name="isWin", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isWin
		{
			get { return _isWin; }
			set { _isWin = value; }
		}

		private ArenaBattleInfoProto _battleInfo;
		[ProtoMember(6, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ArenaBattleInfoProto battleInfo
		{
			get { return _battleInfo; }
			set { _battleInfo = value; }
		}

		/// <summary>
		/// Readonly list: an empty list writes nothing and reads back as empty, never null.
		/// </summary>
		private readonly List<ItemProto> _rewardItems = new List<ItemProto>();
		[ProtoMember(7, Name="rewardItems", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardItems
		{
			get { return _rewardItems; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
