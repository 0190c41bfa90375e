/*
 * Battle report message under tags 1 to 14. It holds two strings, a nested BattlePersonInfoProto,
 * begin and end times as longs, click statistics, the enemy's id and level, a battleResult code,
 * remaining hit points, a version number and a sign string. Strings start empty and numbers start
 * at 0. Each optional field equal to its default is left off the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BattleDetailInfoProto")]
	public class BattleDetailInfoProto : IExtensible
	{
		/// <summary>
		/// Initialized to match its DefaultValue, so an unset value is not written and a missing
		/// one reads back as an empty string rather than null.
		/// </summary>
		private string _macAddress = "";
		[ProtoMember(1, IsRequired = false, Name="macAddress", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string macAddress
		{
			get { return _macAddress; }
			set { _macAddress = value; }
		}

		/// <summary>
		/// Null until assigned or decoded. When present, its tag 1 member is always written because
		/// that member is marked required.
		/// </summary>
		private BattlePersonInfoProto _personInfo;
		[ProtoMember(2, IsRequired = false, Name="personInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BattlePersonInfoProto personInfo
		{
			get { return _personInfo; }
			set { _personInfo = value; }
		}

		/// <summary>
		/// Both times are longs written as varints. No unit is fixed in this class, and 0 is what
		/// an absent time reads as.
		/// </summary>
		private long _battleBeginTime;
		[ProtoMember(3, IsRequired = false, Name="battleBeginTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long battleBeginTime
		{
			get { return _battleBeginTime; }
			set { _battleBeginTime = value; }
		}

		private long _battleEndTime;
		[ProtoMember(4, IsRequired = false, Name="battleEndTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long battleEndTime
		{
			get { return _battleEndTime; }
			set { _battleEndTime = value; }
		}

		/// <summary>
		/// clickTimes is an int count and is omitted when it is 0.
		/// </summary>
		private int _clickTimes;
		[ProtoMember(5, IsRequired = false, Name="clickTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int clickTimes
		{
			get { return _clickTimes; }
			set { _clickTimes = value; }
		}

		private int _enemyID;
		[ProtoMember(6, IsRequired = false, Name="enemyID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyID
		{
			get { return _enemyID; }
			set { _enemyID = value; }
		}

		private int _enemyLevel;
		[ProtoMember(7, IsRequired = false, Name="enemyLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyLevel
		{
			get { return _enemyLevel; }
			set { _enemyLevel = value; }
		}

		private int _battleResult;
		[ProtoMember(8, IsRequired = false, Name="battleResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleResult
		{
			get { return _battleResult; }
			set { _battleResult = value; }
		}

		private string _description = "";
		[ProtoMember(9, IsRequired = false, Name="description", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string description
		{
			get { return _description; }
			set { _description = value; }
		}

		private double _remainingHP;
		[ProtoMember(10, IsRequired = false, Name="remainingHP", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double remainingHP
		{
			get { return _remainingHP; }
			set { _remainingHP = value; }
		}

		/// <summary>
		/// A float with DataFormat.Default is a fixed four-byte field, so these variances carry
		/// less precision than the double fields around them. A value of 0 is not sent.
		/// </summary>
		private float _clickIntervalVariance;
		[ProtoMember(11, IsRequired = false, Name="clickIntervalVariance", DataFormat = DataFormat.Default)]
		[DefaultValue(default(float))]
		public float clickIntervalVariance
		{
			get { return _clickIntervalVariance; }
			set { _clickIntervalVariance = value; }
		}

		private float _clickPosDistanceVariance;
		[ProtoMember(12, IsRequired = false, Name="clickPosDistanceVariance", DataFormat = DataFormat.Default)]
		[DefaultValue(default(float))]
		public float clickPosDistanceVariance
		{
			get { return _clickPosDistanceVariance; }
			set { _clickPosDistanceVariance = value; }
		}

		/// <summary>
		/// version is an ordinary optional int, and nothing in this class checks it.
		/// </summary>
		private int _version;
		[ProtoMember(13, IsRequired = false, Name="version", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}

		/// <summary>
		/// Like the other strings, it starts empty and is omitted while empty. This class neither
		/// computes nor checks it.
		/// </summary>
		private string _sign = "";
		[ProtoMember(14, IsRequired = false, Name="sign", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
