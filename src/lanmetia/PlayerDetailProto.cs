/*
 * Protobuf-net message with a player's id, name, level and related values, a nested
 * PlayerBattleInfoProto, repeated weapon, formation and retinue lists, and contribution counters.
 * Every field is optional here, including id, which OpponentProto marks as required. Scalars equal
 * to their defaults are skipped on write, the nested message is skipped when null and empty lists
 * write nothing. Unknown fields go to the extension object and are written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="PlayerDetailProto")]
	public class PlayerDetailProto : IExtensible
	{
		/// <summary>
		/// Because id is optional with default 0, an id of 0 produces no bytes and a missing id
		/// reads as 0.
		/// </summary>
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private bool _isMale;
		[ProtoMember(3, IsRequired = false, Name="isMale", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isMale
		{
			get { return _isMale; }
			set { _isMale = value; }
		}

		private int _level;
		[ProtoMember(4, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _reborns;
		[ProtoMember(5, IsRequired = false, Name="reborns", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reborns
		{
			get { return _reborns; }
			set { _reborns = value; }
		}

		private int _icon;
		[ProtoMember(6, IsRequired = false, Name="icon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}

		private int _vipLevel;
		[ProtoMember(7, IsRequired = false, Name="vipLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		/// <summary>
		/// A fixed 64-bit double, taking nine bytes with its key when non-zero.
		/// </summary>
		private double _battlePower;
		[ProtoMember(8, IsRequired = false, Name="battlePower", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double battlePower
		{
			get { return _battlePower; }
			set { _battlePower = value; }
		}

		/// <summary>
		/// Null by default and left out when null; a message without field 9 leaves this null, so
		/// it has to be checked before its stats are read.
		/// </summary>
		private PlayerBattleInfoProto _battleInfo;
		[ProtoMember(9, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public PlayerBattleInfoProto battleInfo
		{
			get { return _battleInfo; }
			set { _battleInfo = value; }
		}

		/// <summary>
		/// The three lists are readonly and get-only; an empty list writes nothing, and decoding a
		/// message with no entries leaves the list empty rather than null.
		/// </summary>
		private readonly List<WeaponProto> _weapons = new List<WeaponProto>();
		[ProtoMember(10, Name="weapons", DataFormat = DataFormat.Default)]
		public List<WeaponProto> weapons
		{
			get { return _weapons; }
		}

		private readonly List<RetinueFormationProto> _retinueFormation = new List<RetinueFormationProto>();
		[ProtoMember(11, Name="retinueFormation", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> retinueFormation
		{
			get { return _retinueFormation; }
		}

		private readonly List<RetinueProto> _retinues = new List<RetinueProto>();
		[ProtoMember(12, Name="retinues", DataFormat = DataFormat.Default)]
		public List<RetinueProto> retinues
		{
			get { return _retinues; }
		}

		/// <summary>
		/// Fields 13 to 15 still fit a one-byte key: for example (15 &lt;&lt; 3) | 0 = 120.
		/// </summary>
		private int _realmLevel;
		[ProtoMember(13, IsRequired = false, Name="realmLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int realmLevel
		{
			get { return _realmLevel; }
			set { _realmLevel = value; }
		}

		private int _todayContribution;
		[ProtoMember(14, IsRequired = false, Name="todayContribution", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int todayContribution
		{
			get { return _todayContribution; }
			set { _todayContribution = value; }
		}

		private int _totalContribution;
		[ProtoMember(15, IsRequired = false, Name="totalContribution", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int totalContribution
		{
			get { return _totalContribution; }
			set { _totalContribution = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
