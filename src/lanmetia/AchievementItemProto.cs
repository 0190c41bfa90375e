/*
 * A protobuf-net contract for one entry of AchievementProto's achievementList. It holds an int id,
 * a string, two doubles, a repeated ItemProto list and a bool flag, tagged 1 to 6.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AchievementItemProto")]
	public class AchievementItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _description = "";
		[ProtoMember(2, IsRequired = false, Name="description", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string description
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// DataFormat.Default on a double means a fixed 8-byte field on the wire. A value of 0.0
		/// matches the DefaultValue and is left out.
		/// </summary>
		private double _currentNum;
		[ProtoMember(3, IsRequired = false, Name="currentNum", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double currentNum
		{
			get { return _currentNum; }
			set { _currentNum = value; }
		}

		private double _maxNum;
		[ProtoMember(4, IsRequired = false, Name="maxNum", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		/// <summary>
		/// The list is readonly and getter-only, so deserializing adds decoded items to this
		/// existing list instead of replacing it. Reading twice into one instance therefore stacks
		/// duplicates, and an empty list writes nothing.
		/// </summary>
		private readonly List<ItemProto> _reward = new List<ItemProto>();
		[ProtoMember(5, Name="reward", DataFormat = DataFormat.Default)]
		public List<ItemProto> reward
		{
			get { return _reward; }
		}

		private bool _rewardGotten;
		[ProtoMember(6, IsRequired = false, Name="rewardGotten", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool rewardGotten
		{
			get { return _rewardGotten; }
			set { _rewardGotten = value; }
		}

		/// <summary>
		/// Fields with unknown tag numbers seen while reading are kept here, so the next serialize
		/// writes them back out.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
