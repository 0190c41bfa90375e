/*
 * Holds stage progress as a protobuf-net message: the current stage id, a list of IntIntProto
 * pairs, lists of opened and rewarded stage ids, and PvP counters with their own list of gotten
 * rewards. Every list is readonly and filled in place during deserialization, so a fresh instance
 * always has empty, non-null lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StagesProto")]
	public class StagesProto : IExtensible
	{
		private int _currentStageId;
		[ProtoMember(1, IsRequired = false, Name="currentStageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentStageId
		{
			get { return _currentStageId; }
			set { _currentStageId = value; }
		}

		private readonly List<IntIntProto> _exploreNums = new List<IntIntProto>();
		[ProtoMember(2, Name="exploreNums", DataFormat = DataFormat.Default)]
		public List<IntIntProto> exploreNums
		{
			get { return _exploreNums; }
		}

		/// <summary>
		/// Repeated ints with TwosComplement and no IsPacked setting are written with one tag per
		/// element, so three ids cost three tags. Order and duplicates are kept as sent.
		/// </summary>
		private readonly List<int> _openedStages = new List<int>();
		[ProtoMember(3, Name="openedStages", DataFormat = DataFormat.TwosComplement)]
		public List<int> openedStages
		{
			get { return _openedStages; }
		}

		private readonly List<int> _rewardGotten = new List<int>();
		[ProtoMember(4, Name="rewardGotten", DataFormat = DataFormat.TwosComplement)]
		public List<int> rewardGotten
		{
			get { return _rewardGotten; }
		}

		/// <summary>
		/// Plain varint counter; 0 is its default and is omitted.
		/// </summary>
		private int _pvpContNum;
		[ProtoMember(5, IsRequired = false, Name="pvpContNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pvpContNum
		{
			get { return _pvpContNum; }
			set { _pvpContNum = value; }
		}

		private int _pvpDailyContNum;
		[ProtoMember(6, IsRequired = false, Name="pvpDailyContNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pvpDailyContNum
		{
			get { return _pvpDailyContNum; }
			set { _pvpDailyContNum = value; }
		}

		private readonly List<int> _pvpDailyRewardGotten = new List<int>();
		[ProtoMember(7, Name="pvpDailyRewardGotten", DataFormat = DataFormat.TwosComplement)]
		public List<int> pvpDailyRewardGotten
		{
			get { return _pvpDailyRewardGotten; }
		}

		/// <summary>
		/// Fields from the wire with numbers not declared above are stored here and written back
		/// out on reserialization.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
