/*
 * Reports donation state. It holds a required result, an optional process counter, a hasDonated
 * flag, a todayAlreadyDonatedNum count and two integer lists, reachedRewards and gottenRewards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionDonateInfoResponseProto")]
	public class UnionDonateInfoResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _process;
		[ProtoMember(2, IsRequired = false, Name="process", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int process
		{
			get { return _process; }
			set { _process = value; }
		}

		private bool _hasDonated;
		/// <summary>
		/// hasDonated is a varint bool with a DefaultValue of false, so only true is written.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="hasDonated", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool hasDonated
		{
			get { return _hasDonated; }
			set { _hasDonated = value; }
		}

		private int _todayAlreadyDonatedNum;
		[ProtoMember(4, IsRequired = false, Name="todayAlreadyDonatedNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int todayAlreadyDonatedNum
		{
			get { return _todayAlreadyDonatedNum; }
			set { _todayAlreadyDonatedNum = value; }
		}

		/// <summary>
		/// Repeated ints are written unpacked, one tag per element, because IsPacked is not set. An
		/// empty list writes nothing and reads back as an empty list, not null.
		/// </summary>
		private readonly List<int> _reachedRewards = new List<int>();
		[ProtoMember(5, Name="reachedRewards", DataFormat = DataFormat.TwosComplement)]
		public List<int> reachedRewards
		{
			get { return _reachedRewards; }
		}

		/// <summary>
		/// gottenRewards is filled independently of reachedRewards; nothing here checks that one is
		/// a subset of the other.
		/// </summary>
		private readonly List<int> _gottenRewards = new List<int>();
		[ProtoMember(6, Name="gottenRewards", DataFormat = DataFormat.TwosComplement)]
		public List<int> gottenRewards
		{
			get { return _gottenRewards; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
