/*
 * Holds union state as unionGold, unionId, a long lastQuitTime, a bossChallengeTimes count, two
 * claimed flags and the unionApplyIds list. All members are optional and default to 0, false or an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionInfoProto")]
	public class UnionInfoProto : IExtensible
	{
		private int _unionGold;
		[ProtoMember(1, IsRequired = false, Name="unionGold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int unionGold
		{
			get { return _unionGold; }
			set { _unionGold = value; }
		}

		private int _unionId;
		[ProtoMember(2, IsRequired = false, Name="unionId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int unionId
		{
			get { return _unionId; }
			set { _unionId = value; }
		}

		/// <summary>
		/// lastQuitTime is a 64-bit long written as a varint, and nothing here fixes its unit. A
		/// value of 0 is omitted.
		/// </summary>
		private long _lastQuitTime;
		[ProtoMember(3, IsRequired = false, Name="lastQuitTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastQuitTime
		{
			get { return _lastQuitTime; }
			set { _lastQuitTime = value; }
		}

		private int _bossChallengeTimes;
		[ProtoMember(4, IsRequired = false, Name="bossChallengeTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossChallengeTimes
		{
			get { return _bossChallengeTimes; }
			set { _bossChallengeTimes = value; }
		}

		/// <summary>
		/// The two claimed flags are independent bools, each written only when true.
		/// </summary>
		private bool _bossBoxClaimed;
		[ProtoMember(5, IsRequired = false, Name="bossBoxClaimed", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool bossBoxClaimed
		{
			get { return _bossBoxClaimed; }
			set { _bossBoxClaimed = value; }
		}

		private bool _bossUnionGoldClaimed;
		[ProtoMember(6, IsRequired = false, Name="bossUnionGoldClaimed", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool bossUnionGoldClaimed
		{
			get { return _bossUnionGoldClaimed; }
			set { _bossUnionGoldClaimed = value; }
		}

		/// <summary>
		/// unionApplyIds is readonly and allocated up front. Ids are appended unpacked, one tag per
		/// value, and duplicates are kept as received.
		/// </summary>
		private readonly List<int> _unionApplyIds = new List<int>();
		[ProtoMember(7, Name="unionApplyIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> unionApplyIds
		{
			get { return _unionApplyIds; }
		}

		/// <summary>
		/// Extension storage for tags this contract does not declare.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
