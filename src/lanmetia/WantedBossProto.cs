/*
 * A boss entry in the wanted lists, with 13 optional fields: instanceID and bossID, level and
 * rarity, maxHp and curHp, an escapeTime long, the finder and killer ids and names, and the
 * isAttack and isShare flags. WantedProto and WantedRefreshResponseProto hold lists of these
 * entries. Because no field is required, an entry with every value at its default encodes as
 * empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WantedBossProto")]
	public class WantedBossProto : IExtensible
	{
		private int _instanceID;
		[ProtoMember(1, IsRequired = false, Name="instanceID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int instanceID
		{
			get { return _instanceID; }
			set { _instanceID = value; }
		}

		private int _bossID;
		[ProtoMember(2, IsRequired = false, Name="bossID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossID
		{
			get { return _bossID; }
			set { _bossID = value; }
		}

		private int _level;
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _rarity;
		[ProtoMember(4, IsRequired = false, Name="rarity", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rarity
		{
			get { return _rarity; }
			set { _rarity = value; }
		}

		private double _maxHp;
		/// <summary>
		/// maxHp and curHp are fixed 8-byte doubles. A boss with maxHp 5000 and curHp 0 sends only
		/// maxHp, because the 0 matches the default and is skipped.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="maxHp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double maxHp
		{
			get { return _maxHp; }
			set { _maxHp = value; }
		}

		private double _curHp;
		[ProtoMember(6, IsRequired = false, Name="curHp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double curHp
		{
			get { return _curHp; }
			set { _curHp = value; }
		}

		private long _escapeTime;
		/// <summary>
		/// escapeTime is a 64-bit varint left out when it is 0, so a reader cannot tell an unset
		/// time from 0.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name="escapeTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long escapeTime
		{
			get { return _escapeTime; }
			set { _escapeTime = value; }
		}

		private int _finderID;
		/// <summary>
		/// finderID with finderName and killerID with killerName are independent pairs, and the
		/// contract doesn't link them.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name="finderID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int finderID
		{
			get { return _finderID; }
			set { _finderID = value; }
		}

		private string _finderName = "";
		[ProtoMember(9, IsRequired = false, Name="finderName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string finderName
		{
			get { return _finderName; }
			set { _finderName = value; }
		}

		private bool _isAttack;
		/// <summary>
		/// DefaultValue(default(bool)) is false, the same default that the other message types here
		/// give with a literal false.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name="isAttack", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isAttack
		{
			get { return _isAttack; }
			set { _isAttack = value; }
		}

		private int _killerID;
		[ProtoMember(11, IsRequired = false, Name="killerID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killerID
		{
			get { return _killerID; }
			set { _killerID = value; }
		}

		private string _killerName = "";
		[ProtoMember(12, IsRequired = false, Name="killerName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string killerName
		{
			get { return _killerName; }
			set { _killerName = value; }
		}

		private bool _isShare;
		/// <summary>
		/// The isShare field is written at number 13 only when it is true.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name="isShare", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isShare
		{
			get { return _isShare; }
			set { _isShare = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
