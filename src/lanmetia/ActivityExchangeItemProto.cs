/*
 * One entry of ActivityExchangeProto's itemList, holding an id, two ints and two repeated
 * RewardItemProto lists at tags 1 to 5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityExchangeItemProto")]
	public class ActivityExchangeItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// AchievementItemProto uses doubles for these two names, but here they are ints encoded as
		/// varints.
		/// </summary>
		private int _currentNum;
		[ProtoMember(2, IsRequired = false, Name="currentNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentNum
		{
			get { return _currentNum; }
			set { _currentNum = value; }
		}

		private int _maxNum;
		[ProtoMember(3, IsRequired = false, Name="maxNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		/// <summary>
		/// These two lists share an element type but sit under tags 4 and 5 as separate instances,
		/// so adding to one never changes the other. Both read back empty when absent.
		/// </summary>
		private readonly List<RewardItemProto> _needItemList = new List<RewardItemProto>();
		[ProtoMember(4, Name="needItemList", DataFormat = DataFormat.Default)]
		public List<RewardItemProto> needItemList
		{
			get { return _needItemList; }
		}

		private readonly List<RewardItemProto> _reward = new List<RewardItemProto>();
		[ProtoMember(5, Name="reward", DataFormat = DataFormat.Default)]
		public List<RewardItemProto> reward
		{
			get { return _reward; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
