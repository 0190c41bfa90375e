/*
 * One entry holding an int id, two ints, a repeated RewardItemProto list, a bool and two strings
 * at tags 1 to 7, serialized by protobuf-net. It follows AchievementItemProto's order of id, two
 * numbers, reward list and flag. Here the two numbers are ints, the items are RewardItemProto, and
 * start and end strings are added after the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityLoginItemProto")]
	public class ActivityLoginItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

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
		/// The reward list is getter-only and decoding appends to it, so clear it first when
		/// reusing an instance.
		/// </summary>
		private readonly List<RewardItemProto> _reward = new List<RewardItemProto>();
		[ProtoMember(4, Name="reward", DataFormat = DataFormat.Default)]
		public List<RewardItemProto> reward
		{
			get { return _reward; }
		}

		/// <summary>
		/// False is the default and is not written, so only a true flag appears on the wire.
		/// </summary>
		private bool _rewardGotten;
		[ProtoMember(5, IsRequired = false, Name="rewardGotten", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool rewardGotten
		{
			get { return _rewardGotten; }
			set { _rewardGotten = value; }
		}

		private string _startTime = "";
		[ProtoMember(6, IsRequired = false, Name="startTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		private string _endTime = "";
		[ProtoMember(7, IsRequired = false, Name="endTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		/// <summary>
		/// Fields whose tags this class does not declare are held here, so they survive reading and
		/// re-writing.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
