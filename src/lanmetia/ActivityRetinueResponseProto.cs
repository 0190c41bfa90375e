/*
 * Protobuf message handled by protobuf-net with fifteen optional members at tags 1 to 15: ints,
 * longs, doubles, strings and a nested ItemProto. Each member has a DefaultValue, and protobuf-net
 * writes only those that differ from it, so a reader cannot tell a default from a missing field.
 * Since every tag is at most 15, each key fits in one byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityRetinueResponseProto")]
	public class ActivityRetinueResponseProto : IExtensible
	{
		private int _tabID;
		[ProtoMember(1, IsRequired = false, Name="tabID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tabID
		{
			get { return _tabID; }
			set { _tabID = value; }
		}

		/// <summary>
		/// Initialised to match its DefaultValue, so a message without tag 2 leaves this field at
		/// the same value that protobuf-net skips on write.
		/// </summary>
		private string _startTime = "";
		[ProtoMember(2, IsRequired = false, Name="startTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		private string _endTime = "";
		[ProtoMember(3, IsRequired = false, Name="endTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		private int _score;
		[ProtoMember(4, IsRequired = false, Name="score", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private int _rank;
		[ProtoMember(5, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		/// <summary>
		/// A long with TwosComplement is a plain varint. For example, 300 takes two bytes (0xAC
		/// 0x02) after key byte 48 (tag 6, wire type 0), while any negative value takes ten.
		/// </summary>
		private long _freeDrawTimes;
		[ProtoMember(6, IsRequired = false, Name="freeDrawTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long freeDrawTimes
		{
			get { return _freeDrawTimes; }
			set { _freeDrawTimes = value; }
		}

		private long _coolDownDrawTime;
		[ProtoMember(7, IsRequired = false, Name="coolDownDrawTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long coolDownDrawTime
		{
			get { return _coolDownDrawTime; }
			set { _coolDownDrawTime = value; }
		}

		private int _singleDrawDiamondCost;
		[ProtoMember(8, IsRequired = false, Name="singleDrawDiamondCost", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int singleDrawDiamondCost
		{
			get { return _singleDrawDiamondCost; }
			set { _singleDrawDiamondCost = value; }
		}

		private int _nextTenDrawDiamondCost;
		[ProtoMember(9, IsRequired = false, Name="nextTenDrawDiamondCost", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextTenDrawDiamondCost
		{
			get { return _nextTenDrawDiamondCost; }
			set { _nextTenDrawDiamondCost = value; }
		}

		/// <summary>
		/// Written as a fixed 8-byte double behind key 81 (tag 10, wire type 1), so a nonzero value
		/// always costs 9 bytes whatever its magnitude.
		/// </summary>
		private double _currentRate;
		[ProtoMember(10, IsRequired = false, Name="currentRate", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double currentRate
		{
			get { return _currentRate; }
			set { _currentRate = value; }
		}

		/// <summary>
		/// A separate tag from currentRate, and nothing here ties the two together, so a message
		/// may carry one without the other.
		/// </summary>
		private string _currentRateDescription = "";
		[ProtoMember(11, IsRequired = false, Name="currentRateDescription", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string currentRateDescription
		{
			get { return _currentRateDescription; }
			set { _currentRateDescription = value; }
		}

		/// <summary>
		/// Encoded like currentRate, at tag 12 with key 97.
		/// </summary>
		private double _nextRate;
		[ProtoMember(12, IsRequired = false, Name="nextRate", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double nextRate
		{
			get { return _nextRate; }
			set { _nextRate = value; }
		}

		private string _nextRateDescription = "";
		[ProtoMember(13, IsRequired = false, Name="nextRateDescription", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string nextRateDescription
		{
			get { return _nextRateDescription; }
			set { _nextRateDescription = value; }
		}

		/// <summary>
		/// Varint int at tag 14; 0 is skipped like the other ints.
		/// </summary>
		private int _nextScoreNeeded;
		[ProtoMember(14, IsRequired = false, Name="nextScoreNeeded", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextScoreNeeded
		{
			get { return _nextScoreNeeded; }
			set { _nextScoreNeeded = value; }
		}

		/// <summary>
		/// Nested message at tag 15, written as key 122 (wire type 2) followed by its byte length.
		/// Null when the tag is absent.
		/// </summary>
		private ItemProto _rareItem;
		[ProtoMember(15, IsRequired = false, Name="rareItem", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemProto rareItem
		{
			get { return _rareItem; }
			set { _rareItem = value; }
		}

		/// <summary>
		/// Holds any tags beyond 1 to 15 that arrive on the wire, so they are written back out when
		/// this object is serialized again.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
