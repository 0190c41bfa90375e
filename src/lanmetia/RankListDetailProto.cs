/*
 * Protobuf-net message for one row of RankListResponseProto.details: rank, player id, name, level
 * and icon, a hit count, damage and battle power, long-valued stats in fields 10 to 18, an
 * optional RewardProto, an isMale flag and a repeated RetinueInfoProto list. OpponentProto and
 * PlayerBattleInfoProto carry hp and the damage stats as doubles, but this class sends them as
 * 64-bit varints, so fractional parts cannot be carried. Every member is optional and skipped at
 * its default, and unknown fields go to the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RankListDetailProto")]
	public class RankListDetailProto : IExtensible
	{
		private int _rank;
		[ProtoMember(1, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private int _playerId;
		[ProtoMember(2, IsRequired = false, Name="playerId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}

		private string _playerName = "";
		[ProtoMember(3, IsRequired = false, Name="playerName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string playerName
		{
			get { return _playerName; }
			set { _playerName = value; }
		}

		private int _playerLevel;
		[ProtoMember(4, IsRequired = false, Name="playerLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int playerLevel
		{
			get { return _playerLevel; }
			set { _playerLevel = value; }
		}

		private int _playerIcon;
		[ProtoMember(5, IsRequired = false, Name="playerIcon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int playerIcon
		{
			get { return _playerIcon; }
			set { _playerIcon = value; }
		}

		private int _reborns;
		[ProtoMember(6, IsRequired = false, Name="reborns", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reborns
		{
			get { return _reborns; }
			set { _reborns = value; }
		}

		private int _hitNum;
		[ProtoMember(7, IsRequired = false, Name="hitNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hitNum
		{
			get { return _hitNum; }
			set { _hitNum = value; }
		}

		/// <summary>
		/// damage and battlePower stay doubles, nine bytes each when non-zero, while the stats that
		/// follow are longs.
		/// </summary>
		private double _damage;
		[ProtoMember(8, IsRequired = false, Name="damage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		private double _battlePower;
		[ProtoMember(9, IsRequired = false, Name="battlePower", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double battlePower
		{
			get { return _battlePower; }
			set { _battlePower = value; }
		}

		/// <summary>
		/// hp and the following stats are varints: a value of 1,000,000 takes three bytes, and any
		/// negative value takes ten.
		/// </summary>
		private long _hp;
		[ProtoMember(10, IsRequired = false, Name="hp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long hp
		{
			get { return _hp; }
			set { _hp = value; }
		}

		private long _clickDamage;
		[ProtoMember(11, IsRequired = false, Name="clickDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long clickDamage
		{
			get { return _clickDamage; }
			set { _clickDamage = value; }
		}

		private long _reduceDamage;
		[ProtoMember(12, IsRequired = false, Name="reduceDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long reduceDamage
		{
			get { return _reduceDamage; }
			set { _reduceDamage = value; }
		}

		private long _dps;
		[ProtoMember(13, IsRequired = false, Name="dps", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long dps
		{
			get { return _dps; }
			set { _dps = value; }
		}

		private long _hpps;
		[ProtoMember(14, IsRequired = false, Name="hpps", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long hpps
		{
			get { return _hpps; }
			set { _hpps = value; }
		}

		/// <summary>
		/// criticalRate and parryRate are whole numbers here, unlike the double rates in
		/// PlayerBattleInfoProto.
		/// </summary>
		private long _criticalRate;
		[ProtoMember(15, IsRequired = false, Name="criticalRate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long criticalRate
		{
			get { return _criticalRate; }
			set { _criticalRate = value; }
		}

		/// <summary>
		/// From field 16 on the key takes two bytes: (16 &lt;&lt; 3) | 0 = 128, written as 0x80
		/// 0x01.
		/// </summary>
		private long _criticalDamage;
		[ProtoMember(16, IsRequired = false, Name="criticalDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long criticalDamage
		{
			get { return _criticalDamage; }
			set { _criticalDamage = value; }
		}

		private long _parryRate;
		[ProtoMember(17, IsRequired = false, Name="parryRate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long parryRate
		{
			get { return _parryRate; }
			set { _parryRate = value; }
		}

		private long _parryDamage;
		[ProtoMember(18, IsRequired = false, Name="parryDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long parryDamage
		{
			get { return _parryDamage; }
			set { _parryDamage = value; }
		}

		/// <summary>
		/// Null unless sent, and left out of the output when null.
		/// </summary>
		private RewardProto _rewardItems;
		[ProtoMember(19, IsRequired = false, Name="rewardItems", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public RewardProto rewardItems
		{
			get { return _rewardItems; }
			set { _rewardItems = value; }
		}

		/// <summary>
		/// Optional bool with default false, so false is not written and an absent field reads as
		/// false.
		/// </summary>
		private bool _isMale;
		[ProtoMember(20, IsRequired = false, Name="isMale", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isMale
		{
			get { return _isMale; }
			set { _isMale = value; }
		}

		/// <summary>
		/// Get-only list; each RetinueInfoProto is a length-delimited entry with key (21 &lt;&lt;
		/// 3) | 2 = 170, written as 0xAA 0x01.
		/// </summary>
		private readonly List<RetinueInfoProto> _retinueInfo = new List<RetinueInfoProto>();
		[ProtoMember(21, Name="retinueInfo", DataFormat = DataFormat.Default)]
		public List<RetinueInfoProto> retinueInfo
		{
			get { return _retinueInfo; }
		}

		/// <summary>
		/// Holds undeclared fields so a decode followed by an encode keeps them.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
