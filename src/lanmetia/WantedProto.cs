/*
 * Groups two WantedBossProto lists (wantedList and shareList), a list of WantedRewardProto, a list
 * of ints named alreadyGot, and the diamondTimes and killNum counters, as fields 1 to 6.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WantedProto")]
	public class WantedProto : IExtensible
	{
		/// <summary>
		/// wantedList and shareList use the same WantedBossProto type, so only the field number
		/// tells an entry in one list from an entry in the other.
		/// </summary>
		private readonly List<WantedBossProto> _wantedList = new List<WantedBossProto>();
		[ProtoMember(1, Name="wantedList", DataFormat = DataFormat.Default)]
		public List<WantedBossProto> wantedList
		{
			get { return _wantedList; }
		}

		private readonly List<WantedBossProto> _shareList = new List<WantedBossProto>();
		[ProtoMember(2, Name="shareList", DataFormat = DataFormat.Default)]
		public List<WantedBossProto> shareList
		{
			get { return _shareList; }
		}

		private readonly List<WantedRewardProto> _rewardList = new List<WantedRewardProto>();
		[ProtoMember(3, Name="rewardList", DataFormat = DataFormat.Default)]
		public List<WantedRewardProto> rewardList
		{
			get { return _rewardList; }
		}

		private readonly List<int> _alreadyGot = new List<int>();
		/// <summary>
		/// No packed option is set, so each int is written as its own tagged varint. The list does
		/// not remove duplicates.
		/// </summary>
		[ProtoMember(4, Name="alreadyGot", DataFormat = DataFormat.TwosComplement)]
		public List<int> alreadyGot
		{
			get { return _alreadyGot; }
		}

		private int _diamondTimes;
		/// <summary>
		/// diamondTimes and killNum are left out when they are 0.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="diamondTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamondTimes
		{
			get { return _diamondTimes; }
			set { _diamondTimes = value; }
		}

		private int _killNum;
		[ProtoMember(6, IsRequired = false, Name="killNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
