/*
 * A protobuf-net contract with eleven fields: an int, two strings, four ints, three repeated
 * ItemProto lists and a repeated DialLuckyInfoProto list. Scalar fields are optional and dropped
 * when they equal their defaults. The four lists are getter-only and are filled in place.
 * curTotalNum, nextNeedTotalNum and a DialLuckyInfoProto list also appear in
 * ActivityDialTotalInfoProto, but there they sit at tags 1 to 3 rather than 6, 7 and 11.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityDialProto")]
	public class ActivityDialProto : IExtensible
	{
		private int _mainID;
		[ProtoMember(1, IsRequired = false, Name="mainID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mainID
		{
			get { return _mainID; }
			set { _mainID = value; }
		}

		/// <summary>
		/// Start and end are stored as strings and not parsed here, and an empty value matches the
		/// default and is not sent.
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

		private int _playerRechargeNum;
		[ProtoMember(4, IsRequired = false, Name="playerRechargeNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int playerRechargeNum
		{
			get { return _playerRechargeNum; }
			set { _playerRechargeNum = value; }
		}

		private int _currentNum;
		[ProtoMember(5, IsRequired = false, Name="currentNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentNum
		{
			get { return _currentNum; }
			set { _currentNum = value; }
		}

		/// <summary>
		/// No relation between this value and nextNeedTotalNum is enforced here. Both are plain
		/// ints written as varints.
		/// </summary>
		private int _curTotalNum;
		[ProtoMember(6, IsRequired = false, Name="curTotalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curTotalNum
		{
			get { return _curTotalNum; }
			set { _curTotalNum = value; }
		}

		private int _nextNeedTotalNum;
		[ProtoMember(7, IsRequired = false, Name="nextNeedTotalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextNeedTotalNum
		{
			get { return _nextNeedTotalNum; }
			set { _nextNeedTotalNum = value; }
		}

		/// <summary>
		/// Three ItemProto lists sit under tags 8, 9 and 10. Each getter returns the same instance
		/// every time, so deserializing into a reused object appends to all three.
		/// </summary>
		private readonly List<ItemProto> _rewardList = new List<ItemProto>();
		[ProtoMember(8, Name="rewardList", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardList
		{
			get { return _rewardList; }
		}

		private readonly List<ItemProto> _drawRewardList = new List<ItemProto>();
		[ProtoMember(9, Name="drawRewardList", DataFormat = DataFormat.Default)]
		public List<ItemProto> drawRewardList
		{
			get { return _drawRewardList; }
		}

		private readonly List<ItemProto> _luckyRewardList = new List<ItemProto>();
		[ProtoMember(10, Name="luckyRewardList", DataFormat = DataFormat.Default)]
		public List<ItemProto> luckyRewardList
		{
			get { return _luckyRewardList; }
		}

		/// <summary>
		/// The name uses a lower-case l in "list" and goes into the contract as written, but the
		/// binary stream identifies the field by tag 11.
		/// </summary>
		private readonly List<DialLuckyInfoProto> _luckyInfolist = new List<DialLuckyInfoProto>();
		[ProtoMember(11, Name="luckyInfolist", DataFormat = DataFormat.Default)]
		public List<DialLuckyInfoProto> luckyInfolist
		{
			get { return _luckyInfolist; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
