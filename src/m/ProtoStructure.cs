/*
 * Declares seven protobuf-net contracts: BlackMarketConfig, BlackMarketCostConfig, BossConfig,
 * BuffConfig, ChestConfig, ConsumeConfig and DifficultyConfig. Each is a flat record of ints,
 * floats, doubles, bools and strings, held in private fields behind plain get/set properties. A
 * protobuf-net serializer fills these objects by matching numeric tags in a stream to members, and
 * writes them back out the same way. The classes carry no logic and never call one another. Every
 * member is marked IsRequired=true, so its value is emitted even when it equals the type default.
 * Each class also keeps an IExtensible slot where the serializer can hold tags the class does not
 * declare.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace m
{
	/// <summary>
	/// Serializable opts the type into .NET runtime serialization of its fields, separately from
	/// protobuf encoding. The ProtoContract Name is the message name protobuf-net uses for this
	/// type, for example when it emits a schema.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="BlackMarketConfig")]
	public class BlackMarketConfig : IExtensible
	{
		private int _ID;
		/// <summary>
		/// The number 1 is the wire tag. A varint field 1 is prefixed by the key byte 0x08, from (1
		/// &lt;&lt; 3) | 0. Stored payloads are matched by this number and not by the property
		/// name, so renumbering a member makes existing data land in the wrong property or in the
		/// extension slot.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private string _Item;
		/// <summary>
		/// DataFormat.Default on a string gives a length-delimited field with wire type 2. Key (2
		/// &lt;&lt; 3) | 2 = 0x12 is followed by a length varint and the UTF-8 bytes, so "ab" is
		/// written as 0x12 0x02 0x61 0x62.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="Item", DataFormat = DataFormat.Default)]
		public string Item
		{
			get { return _Item; }
			set { _Item = value; }
		}

		private int _ItemLevel;
		[ProtoMember(3, IsRequired=true, Name="ItemLevel", DataFormat = DataFormat.TwosComplement)]
		public int ItemLevel
		{
			get { return _ItemLevel; }
			set { _ItemLevel = value; }
		}

		private int _ProbabilityPercentage;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. After the key 0x20, 100 is the single
		/// byte 0x64 and 300 takes two bytes, 0xAC 0x02. A negative value is sign-extended to 64
		/// bits and costs ten bytes.
		/// </summary>
		[ProtoMember(4, IsRequired=true, Name="ProbabilityPercentage", DataFormat = DataFormat.TwosComplement)]
		public int ProbabilityPercentage
		{
			get { return _ProbabilityPercentage; }
			set { _ProbabilityPercentage = value; }
		}

		/// <summary>
		/// Starts null and stays null until protobuf-net asks for it with createIfMissing true, for
		/// instance when reading a tag this class does not declare. Unknown fields kept here are
		/// written again on the next serialize, so they survive a read-then-write cycle.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// The field is passed by ref so the shared helper can store a newly created extension into
		/// this instance. With createIfMissing false and nothing stored yet, the helper returns
		/// null instead of allocating.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A three-int contract. Its tags, like those of every contract here, start again at 1, because
	/// tags only need to be unique within one message.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="BlackMarketCostConfig")]
	public class BlackMarketCostConfig : IExtensible
	{
		private int _ConsumeTimes;
		/// <summary>
		/// ConsumeTimes here and ConsumeTimes in ConsumeConfig both use tag 1 without conflict,
		/// since each message type resolves tags against its own members.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="ConsumeTimes", DataFormat = DataFormat.TwosComplement)]
		public int ConsumeTimes
		{
			get { return _ConsumeTimes; }
			set { _ConsumeTimes = value; }
		}

		private int _Consume;
		[ProtoMember(2, IsRequired=true, Name="Consume", DataFormat = DataFormat.TwosComplement)]
		public int Consume
		{
			get { return _Consume; }
			set { _Consume = value; }
		}

		private int _VIPlevel;
		/// <summary>
		/// Required plus TwosComplement means a zero level is still sent as the two bytes 0x18
		/// 0x00, from (3 &lt;&lt; 3) | 0 = 24, rather than being left out.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="VIPlevel", DataFormat = DataFormat.TwosComplement)]
		public int VIPlevel
		{
			get { return _VIPlevel; }
			set { _VIPlevel = value; }
		}

		/// <summary>
		/// This slot belongs to each BlackMarketCostConfig instance alone; unknown fields read into
		/// one object are not shared with others.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The largest contract in the file. Its 26 tagged members mix strings, ints and floats, and
	/// tags run without gaps from 1 to 26.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="BossConfig")]
	public class BossConfig : IExtensible
	{
		private int _ID;
		[ProtoMember(1, IsRequired=true, Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private string _Name;
		[ProtoMember(2, IsRequired=true, Name="Name", DataFormat = DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		private string _relatedPrefabName;
		/// <summary>
		/// The Name argument only labels the member in a generated schema; the bytes on the wire
		/// carry tag 3 alone. Renaming the property or this Name therefore leaves stored data
		/// readable, while changing 3 does not.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="relatedPrefabName", DataFormat = DataFormat.Default)]
		public string relatedPrefabName
		{
			get { return _relatedPrefabName; }
			set { _relatedPrefabName = value; }
		}

		private float _zoom;
		/// <summary>
		/// A float is written as a fixed 32-bit little-endian value with wire type 5. Key (4
		/// &lt;&lt; 3) | 5 = 0x25 is followed by exactly four bytes, so 1.0f becomes 0x25 0x00 0x00
		/// 0x80 0x3F. The value's size does not change its length.
		/// </summary>
		[ProtoMember(4, IsRequired=true, Name="zoom", DataFormat = DataFormat.FixedSize)]
		public float zoom
		{
			get { return _zoom; }
			set { _zoom = value; }
		}

		private string _Portrait;
		[ProtoMember(5, IsRequired=true, Name="Portrait", DataFormat = DataFormat.Default)]
		public string Portrait
		{
			get { return _Portrait; }
			set { _Portrait = value; }
		}

		private int _HeroType;
		[ProtoMember(6, IsRequired=true, Name="HeroType", DataFormat = DataFormat.TwosComplement)]
		public int HeroType
		{
			get { return _HeroType; }
			set { _HeroType = value; }
		}

		private int _SmallHeroType;
		[ProtoMember(7, IsRequired=true, Name="SmallHeroType", DataFormat = DataFormat.TwosComplement)]
		public int SmallHeroType
		{
			get { return _SmallHeroType; }
			set { _SmallHeroType = value; }
		}

		private string _LeftWeaponPrefabName;
		[ProtoMember(8, IsRequired=true, Name="LeftWeaponPrefabName", DataFormat = DataFormat.Default)]
		public string LeftWeaponPrefabName
		{
			get { return _LeftWeaponPrefabName; }
			set { _LeftWeaponPrefabName = value; }
		}

		private string _RightWeaponPrefabName;
		[ProtoMember(9, IsRequired=true, Name="RightWeaponPrefabName", DataFormat = DataFormat.Default)]
		public string RightWeaponPrefabName
		{
			get { return _RightWeaponPrefabName; }
			set { _RightWeaponPrefabName = value; }
		}

		private int _race;
		/// <summary>
		/// Tag 10 still fits in a one-byte key, (10 &lt;&lt; 3) | 0 = 0x50. Tags up to 15 keep that
		/// single-byte key.
		/// </summary>
		[ProtoMember(10, IsRequired=true, Name="race", DataFormat = DataFormat.TwosComplement)]
		public int race
		{
			get { return _race; }
			set { _race = value; }
		}

		private float _AttackMultiplier;
		/// <summary>
		/// Being a float, this keeps about seven significant digits. A value such as 1.1 is stored
		/// as the nearest float, 1.10000002, and reads back as that number, not exactly 1.1.
		/// </summary>
		[ProtoMember(11, IsRequired=true, Name="AttackMultiplier", DataFormat = DataFormat.FixedSize)]
		public float AttackMultiplier
		{
			get { return _AttackMultiplier; }
			set { _AttackMultiplier = value; }
		}

		private float _HPMultiplier;
		[ProtoMember(12, IsRequired=true, Name="HPMultiplier", DataFormat = DataFormat.FixedSize)]
		public float HPMultiplier
		{
			get { return _HPMultiplier; }
			set { _HPMultiplier = value; }
		}

		private float _SkillCooldownMultiplier;
		[ProtoMember(13, IsRequired=true, Name="SkillCooldownMultiplier", DataFormat = DataFormat.FixedSize)]
		public float SkillCooldownMultiplier
		{
			get { return _SkillCooldownMultiplier; }
			set { _SkillCooldownMultiplier = value; }
		}

		private int _CriticalRate;
		[ProtoMember(14, IsRequired=true, Name="CriticalRate", DataFormat = DataFormat.TwosComplement)]
		public int CriticalRate
		{
			get { return _CriticalRate; }
			set { _CriticalRate = value; }
		}

		private int _CriticalDamage;
		[ProtoMember(15, IsRequired=true, Name="CriticalDamage", DataFormat = DataFormat.TwosComplement)]
		public int CriticalDamage
		{
			get { return _CriticalDamage; }
			set { _CriticalDamage = value; }
		}

		private int _ParryRate;
		/// <summary>
		/// From tag 16 on, the key no longer fits in one byte. (16 &lt;&lt; 3) | 0 = 128 is written
		/// as the varint 0x80 0x01, so members 16 to 26 each cost one extra byte per record.
		/// </summary>
		[ProtoMember(16, IsRequired=true, Name="ParryRate", DataFormat = DataFormat.TwosComplement)]
		public int ParryRate
		{
			get { return _ParryRate; }
			set { _ParryRate = value; }
		}

		private float _ParryDamage;
		/// <summary>
		/// The two-byte key here is (17 &lt;&lt; 3) | 5 = 141, written 0x8D 0x01, followed by the
		/// four float bytes. The member takes six bytes in total.
		/// </summary>
		[ProtoMember(17, IsRequired=true, Name="ParryDamage", DataFormat = DataFormat.FixedSize)]
		public float ParryDamage
		{
			get { return _ParryDamage; }
			set { _ParryDamage = value; }
		}

		private int _SkillID1;
		/// <summary>
		/// Tags 18 to 21 are four separate scalar members rather than one repeated field. Because
		/// each is required, each is written on its own even when it holds 0, costing three bytes.
		/// </summary>
		[ProtoMember(18, IsRequired=true, Name="SkillID1", DataFormat = DataFormat.TwosComplement)]
		public int SkillID1
		{
			get { return _SkillID1; }
			set { _SkillID1 = value; }
		}

		private int _SkillID2;
		[ProtoMember(19, IsRequired=true, Name="SkillID2", DataFormat = DataFormat.TwosComplement)]
		public int SkillID2
		{
			get { return _SkillID2; }
			set { _SkillID2 = value; }
		}

		private int _SkillID3;
		[ProtoMember(20, IsRequired=true, Name="SkillID3", DataFormat = DataFormat.TwosComplement)]
		public int SkillID3
		{
			get { return _SkillID3; }
			set { _SkillID3 = value; }
		}

		private int _SkillID4;
		[ProtoMember(21, IsRequired=true, Name="SkillID4", DataFormat = DataFormat.TwosComplement)]
		public int SkillID4
		{
			get { return _SkillID4; }
			set { _SkillID4 = value; }
		}

		private int _DModeSkillID1;
		/// <summary>
		/// DModeSkillID1 and DModeSkillID2 use the same single-int layout as the SkillID members,
		/// at tags 22 and 23.
		/// </summary>
		[ProtoMember(22, IsRequired=true, Name="DModeSkillID1", DataFormat = DataFormat.TwosComplement)]
		public int DModeSkillID1
		{
			get { return _DModeSkillID1; }
			set { _DModeSkillID1 = value; }
		}

		private int _DModeSkillID2;
		[ProtoMember(23, IsRequired=true, Name="DModeSkillID2", DataFormat = DataFormat.TwosComplement)]
		public int DModeSkillID2
		{
			get { return _DModeSkillID2; }
			set { _DModeSkillID2 = value; }
		}

		private int _AttackDamageDelayInFrame;
		[ProtoMember(24, IsRequired=true, Name="AttackDamageDelayInFrame", DataFormat = DataFormat.TwosComplement)]
		public int AttackDamageDelayInFrame
		{
			get { return _AttackDamageDelayInFrame; }
			set { _AttackDamageDelayInFrame = value; }
		}

		private int _TrickDamageDelayInFrame;
		[ProtoMember(25, IsRequired=true, Name="TrickDamageDelayInFrame", DataFormat = DataFormat.TwosComplement)]
		public int TrickDamageDelayInFrame
		{
			get { return _TrickDamageDelayInFrame; }
			set { _TrickDamageDelayInFrame = value; }
		}

		private int _SkillDamageDelayInFrame;
		[ProtoMember(26, IsRequired=true, Name="SkillDamageDelayInFrame", DataFormat = DataFormat.TwosComplement)]
		public int SkillDamageDelayInFrame
		{
			get { return _SkillDamageDelayInFrame; }
			set { _SkillDamageDelayInFrame = value; }
		}

		/// <summary>
		/// The extension slot sits outside the tag numbering. Unknown tags above 26, or gaps a
		/// future payload might use, are held here rather than rejected.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Eleven members; a bool appears at tag 10 and a float at tag 8.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="BuffConfig")]
	public class BuffConfig : IExtensible
	{
		private int _BuffID;
		[ProtoMember(1, IsRequired=true, Name="BuffID", DataFormat = DataFormat.TwosComplement)]
		public int BuffID
		{
			get { return _BuffID; }
			set { _BuffID = value; }
		}

		private string _BuffIcon;
		[ProtoMember(2, IsRequired=true, Name="BuffIcon", DataFormat = DataFormat.Default)]
		public string BuffIcon
		{
			get { return _BuffIcon; }
			set { _BuffIcon = value; }
		}

		private string _BuffName;
		[ProtoMember(3, IsRequired=true, Name="BuffName", DataFormat = DataFormat.Default)]
		public string BuffName
		{
			get { return _BuffName; }
			set { _BuffName = value; }
		}

		private int _BuffDisplayType;
		[ProtoMember(4, IsRequired=true, Name="BuffDisplayType", DataFormat = DataFormat.TwosComplement)]
		public int BuffDisplayType
		{
			get { return _BuffDisplayType; }
			set { _BuffDisplayType = value; }
		}

		private string _BuffDescription;
		[ProtoMember(5, IsRequired=true, Name="BuffDescription", DataFormat = DataFormat.Default)]
		public string BuffDescription
		{
			get { return _BuffDescription; }
			set { _BuffDescription = value; }
		}

		private int _TargetType;
		[ProtoMember(6, IsRequired=true, Name="TargetType", DataFormat = DataFormat.TwosComplement)]
		public int TargetType
		{
			get { return _TargetType; }
			set { _TargetType = value; }
		}

		private int _AttributeType;
		[ProtoMember(7, IsRequired=true, Name="AttributeType", DataFormat = DataFormat.TwosComplement)]
		public int AttributeType
		{
			get { return _AttributeType; }
			set { _AttributeType = value; }
		}

		private float _SingleEffectValue;
		/// <summary>
		/// Another fixed 32-bit float. Key (8 &lt;&lt; 3) | 5 = 0x45 is followed by four bytes,
		/// whatever the magnitude of the value.
		/// </summary>
		[ProtoMember(8, IsRequired=true, Name="SingleEffectValue", DataFormat = DataFormat.FixedSize)]
		public float SingleEffectValue
		{
			get { return _SingleEffectValue; }
			set { _SingleEffectValue = value; }
		}

		private int _MaxStackTimes;
		/// <summary>
		/// A plain int with no bounds applied here. Zero and negative values are accepted and
		/// written like any other, a negative one taking ten varint bytes.
		/// </summary>
		[ProtoMember(9, IsRequired=true, Name="MaxStackTimes", DataFormat = DataFormat.TwosComplement)]
		public int MaxStackTimes
		{
			get { return _MaxStackTimes; }
			set { _MaxStackTimes = value; }
		}

		private bool _ImmuneToDebuff;
		/// <summary>
		/// A bool is written as a varint 0 or 1. With IsRequired, false still produces the key 0x50
		/// and the byte 0x00.
		/// </summary>
		[ProtoMember(10, IsRequired=true, Name="ImmuneToDebuff", DataFormat = DataFormat.Default)]
		public bool ImmuneToDebuff
		{
			get { return _ImmuneToDebuff; }
			set { _ImmuneToDebuff = value; }
		}

		private int _ActivateTriggerID;
		[ProtoMember(11, IsRequired=true, Name="ActivateTriggerID", DataFormat = DataFormat.TwosComplement)]
		public int ActivateTriggerID
		{
			get { return _ActivateTriggerID; }
			set { _ActivateTriggerID = value; }
		}

		private IExtension extensionObject;
		/// <summary>
		/// Same lazy extension slot as the other contracts. No memory is allocated for it unless an
		/// unknown tag appears or a caller asks with createIfMissing true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Five members: an int ID, three strings and an int at tag 5.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="ChestConfig")]
	public class ChestConfig : IExtensible
	{
		private int _ID;
		[ProtoMember(1, IsRequired=true, Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private string _Name;
		/// <summary>
		/// A null string has no length to write, while an empty string is written as its key
		/// followed by the length byte 0x00.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="Name", DataFormat = DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		private string _relatedPrefabName;
		[ProtoMember(3, IsRequired=true, Name="relatedPrefabName", DataFormat = DataFormat.Default)]
		public string relatedPrefabName
		{
			get { return _relatedPrefabName; }
			set { _relatedPrefabName = value; }
		}

		private string _Icon;
		[ProtoMember(4, IsRequired=true, Name="Icon", DataFormat = DataFormat.Default)]
		public string Icon
		{
			get { return _Icon; }
			set { _Icon = value; }
		}

		private int _LeaveTime;
		/// <summary>
		/// Plain varint int at tag 5, key 0x28. The field holds whatever count it is given, and
		/// nothing here checks its range.
		/// </summary>
		[ProtoMember(5, IsRequired=true, Name="LeaveTime", DataFormat = DataFormat.TwosComplement)]
		public int LeaveTime
		{
			get { return _LeaveTime; }
			set { _LeaveTime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Sixteen int members. Tags 1 to 15 use one-byte keys and tag 16 needs two.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="ConsumeConfig")]
	public class ConsumeConfig : IExtensible
	{
		private int _ConsumeTimes;
		[ProtoMember(1, IsRequired=true, Name="ConsumeTimes", DataFormat = DataFormat.TwosComplement)]
		public int ConsumeTimes
		{
			get { return _ConsumeTimes; }
			set { _ConsumeTimes = value; }
		}

		private int _BuySingleBossTimesConsume;
		/// <summary>
		/// Like every int member here, this is a TwosComplement varint. A value of 50 costs one
		/// byte after the key 0x10; 200 costs two.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="BuySingleBossTimesConsume", DataFormat = DataFormat.TwosComplement)]
		public int BuySingleBossTimesConsume
		{
			get { return _BuySingleBossTimesConsume; }
			set { _BuySingleBossTimesConsume = value; }
		}

		private int _BuyStaminaConsume;
		[ProtoMember(3, IsRequired=true, Name="BuyStaminaConsume", DataFormat = DataFormat.TwosComplement)]
		public int BuyStaminaConsume
		{
			get { return _BuyStaminaConsume; }
			set { _BuyStaminaConsume = value; }
		}

		private int _ArenaConsume;
		[ProtoMember(4, IsRequired=true, Name="ArenaConsume", DataFormat = DataFormat.TwosComplement)]
		public int ArenaConsume
		{
			get { return _ArenaConsume; }
			set { _ArenaConsume = value; }
		}

		private int _SecretPlaceConsume;
		[ProtoMember(5, IsRequired=true, Name="SecretPlaceConsume", DataFormat = DataFormat.TwosComplement)]
		public int SecretPlaceConsume
		{
			get { return _SecretPlaceConsume; }
			set { _SecretPlaceConsume = value; }
		}

		private int _LadderConsume;
		[ProtoMember(6, IsRequired=true, Name="LadderConsume", DataFormat = DataFormat.TwosComplement)]
		public int LadderConsume
		{
			get { return _LadderConsume; }
			set { _LadderConsume = value; }
		}

		private int _GoblinsTreasuresConsume;
		[ProtoMember(7, IsRequired=true, Name="GoblinsTreasuresConsume", DataFormat = DataFormat.TwosComplement)]
		public int GoblinsTreasuresConsume
		{
			get { return _GoblinsTreasuresConsume; }
			set { _GoblinsTreasuresConsume = value; }
		}

		private int _MineConsume;
		[ProtoMember(8, IsRequired=true, Name="MineConsume", DataFormat = DataFormat.TwosComplement)]
		public int MineConsume
		{
			get { return _MineConsume; }
			set { _MineConsume = value; }
		}

		private int _WantedConsume;
		[ProtoMember(9, IsRequired=true, Name="WantedConsume", DataFormat = DataFormat.TwosComplement)]
		public int WantedConsume
		{
			get { return _WantedConsume; }
			set { _WantedConsume = value; }
		}

		private int _WishConsume;
		[ProtoMember(10, IsRequired=true, Name="WishConsume", DataFormat = DataFormat.TwosComplement)]
		public int WishConsume
		{
			get { return _WishConsume; }
			set { _WishConsume = value; }
		}

		private int _RebornStoneConsume;
		[ProtoMember(11, IsRequired=true, Name="RebornStoneConsume", DataFormat = DataFormat.TwosComplement)]
		public int RebornStoneConsume
		{
			get { return _RebornStoneConsume; }
			set { _RebornStoneConsume = value; }
		}

		private int _BuyGuildBossConsume;
		[ProtoMember(12, IsRequired=true, Name="BuyGuildBossConsume", DataFormat = DataFormat.TwosComplement)]
		public int BuyGuildBossConsume
		{
			get { return _BuyGuildBossConsume; }
			set { _BuyGuildBossConsume = value; }
		}

		private int _FruitPrice;
		/// <summary>
		/// The int members from tag 13 to 15 use the same encoding as the ones above. Their order
		/// in the class does not matter on the wire; only the tag numbers do.
		/// </summary>
		[ProtoMember(13, IsRequired=true, Name="FruitPrice", DataFormat = DataFormat.TwosComplement)]
		public int FruitPrice
		{
			get { return _FruitPrice; }
			set { _FruitPrice = value; }
		}

		private int _DicePrice;
		[ProtoMember(14, IsRequired=true, Name="DicePrice", DataFormat = DataFormat.TwosComplement)]
		public int DicePrice
		{
			get { return _DicePrice; }
			set { _DicePrice = value; }
		}

		private int _ControlledDicePrice;
		[ProtoMember(15, IsRequired=true, Name="ControlledDicePrice", DataFormat = DataFormat.TwosComplement)]
		public int ControlledDicePrice
		{
			get { return _ControlledDicePrice; }
			set { _ControlledDicePrice = value; }
		}

		private int _PeakArenaConsume;
		/// <summary>
		/// This is the only ConsumeConfig member with a two-byte key, 0x80 0x01, since (16 &lt;&lt;
		/// 3) | 0 = 128.
		/// </summary>
		[ProtoMember(16, IsRequired=true, Name="PeakArenaConsume", DataFormat = DataFormat.TwosComplement)]
		public int PeakArenaConsume
		{
			get { return _PeakArenaConsume; }
			set { _PeakArenaConsume = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Mixes double multipliers, string drop-group members and one int across tags 1 to 22.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="DifficultyConfig")]
	public class DifficultyConfig : IExtensible
	{
		private int _ID;
		[ProtoMember(1, IsRequired=true, Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private int _MonsterLevelBonous;
		[ProtoMember(2, IsRequired=true, Name="MonsterLevelBonous", DataFormat = DataFormat.TwosComplement)]
		public int MonsterLevelBonous
		{
			get { return _MonsterLevelBonous; }
			set { _MonsterLevelBonous = value; }
		}

		private double _MonsterHpMultiplier;
		/// <summary>
		/// Declared double, not float, so the property holds 64-bit precision. BossConfig keeps its
		/// multipliers in 32-bit float instead.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="MonsterHpMultiplier", DataFormat = DataFormat.TwosComplement)]
		public double MonsterHpMultiplier
		{
			get { return _MonsterHpMultiplier; }
			set { _MonsterHpMultiplier = value; }
		}

		private double _MonsterAbilityMultiplier;
		[ProtoMember(4, IsRequired=true, Name="MonsterAbilityMultiplier", DataFormat = DataFormat.TwosComplement)]
		public double MonsterAbilityMultiplier
		{
			get { return _MonsterAbilityMultiplier; }
			set { _MonsterAbilityMultiplier = value; }
		}

		private double _MonsterCriticalParryRateMultiplier;
		[ProtoMember(5, IsRequired=true, Name="MonsterCriticalParryRateMultiplier", DataFormat = DataFormat.TwosComplement)]
		public double MonsterCriticalParryRateMultiplier
		{
			get { return _MonsterCriticalParryRateMultiplier; }
			set { _MonsterCriticalParryRateMultiplier = value; }
		}

		private double _MonsterHpMultiplierDMode;
		[ProtoMember(6, IsRequired=true, Name="MonsterHpMultiplierDMode", DataFormat = DataFormat.TwosComplement)]
		public double MonsterHpMultiplierDMode
		{
			get { return _MonsterHpMultiplierDMode; }
			set { _MonsterHpMultiplierDMode = value; }
		}

		private double _MonsterAbilityMultiplierDMode;
		[ProtoMember(7, IsRequired=true, Name="MonsterAbilityMultiplierDMode", DataFormat = DataFormat.TwosComplement)]
		public double MonsterAbilityMultiplierDMode
		{
			get { return _MonsterAbilityMultiplierDMode; }
			set { _MonsterAbilityMultiplierDMode = value; }
		}

		private double _MonsterCriticalParryRateMultiplierDMode;
		[ProtoMember(8, IsRequired=true, Name="MonsterCriticalParryRateMultiplierDMode", DataFormat = DataFormat.TwosComplement)]
		public double MonsterCriticalParryRateMultiplierDMode
		{
			get { return _MonsterCriticalParryRateMultiplierDMode; }
			set { _MonsterCriticalParryRateMultiplierDMode = value; }
		}

		private double _GoldMultiplier;
		[ProtoMember(9, IsRequired=true, Name="GoldMultiplier", DataFormat = DataFormat.TwosComplement)]
		public double GoldMultiplier
		{
			get { return _GoldMultiplier; }
			set { _GoldMultiplier = value; }
		}

		private string _DropGroupID1;
		/// <summary>
		/// Stored as a string rather than an int. Nothing in this class parses or checks it, so any
		/// text is kept and written as given. An empty string still goes out as the key 0x52 and a
		/// zero length.
		/// </summary>
		[ProtoMember(10, IsRequired=true, Name="DropGroupID1", DataFormat = DataFormat.Default)]
		public string DropGroupID1
		{
			get { return _DropGroupID1; }
			set { _DropGroupID1 = value; }
		}

		private string _DropGroupID2;
		[ProtoMember(11, IsRequired=true, Name="DropGroupID2", DataFormat = DataFormat.Default)]
		public string DropGroupID2
		{
			get { return _DropGroupID2; }
			set { _DropGroupID2 = value; }
		}

		private string _DropGroupID3;
		[ProtoMember(12, IsRequired=true, Name="DropGroupID3", DataFormat = DataFormat.Default)]
		public string DropGroupID3
		{
			get { return _DropGroupID3; }
			set { _DropGroupID3 = value; }
		}

		private string _DropGroupID4;
		[ProtoMember(13, IsRequired=true, Name="DropGroupID4", DataFormat = DataFormat.Default)]
		public string DropGroupID4
		{
			get { return _DropGroupID4; }
			set { _DropGroupID4 = value; }
		}

		private string _DropGroupID5;
		[ProtoMember(14, IsRequired=true, Name="DropGroupID5", DataFormat = DataFormat.Default)]
		public string DropGroupID5
		{
			get { return _DropGroupID5; }
			set { _DropGroupID5 = value; }
		}

		private string _DropGroupID6;
		[ProtoMember(15, IsRequired=true, Name="DropGroupID6", DataFormat = DataFormat.Default)]
		public string DropGroupID6
		{
			get { return _DropGroupID6; }
			set { _DropGroupID6 = value; }
		}

		private string _DropGroupID7;
		/// <summary>
		/// Tag 16 is the first DifficultyConfig member whose key needs two bytes, (16 &lt;&lt; 3) |
		/// 2 = 130, written 0x82 0x01.
		/// </summary>
		[ProtoMember(16, IsRequired=true, Name="DropGroupID7", DataFormat = DataFormat.Default)]
		public string DropGroupID7
		{
			get { return _DropGroupID7; }
			set { _DropGroupID7 = value; }
		}

		private string _DropGroupID8;
		[ProtoMember(17, IsRequired=true, Name="DropGroupID8", DataFormat = DataFormat.Default)]
		public string DropGroupID8
		{
			get { return _DropGroupID8; }
			set { _DropGroupID8 = value; }
		}

		private string _DropGroupIDd;
		/// <summary>
		/// DropGroupIDd sits at tag 18, after DropGroupID8 at tag 17. The tag, not the name suffix,
		/// is what links it to stored data.
		/// </summary>
		[ProtoMember(18, IsRequired=true, Name="DropGroupIDd", DataFormat = DataFormat.Default)]
		public string DropGroupIDd
		{
			get { return _DropGroupIDd; }
			set { _DropGroupIDd = value; }
		}

		private int _RuneEnergyDrop;
		/// <summary>
		/// The only int among the string and double members in this class. It is written as a
		/// varint with key (19 &lt;&lt; 3) | 0 = 152, encoded 0x98 0x01.
		/// </summary>
		[ProtoMember(19, IsRequired=true, Name="RuneEnergyDrop", DataFormat = DataFormat.TwosComplement)]
		public int RuneEnergyDrop
		{
			get { return _RuneEnergyDrop; }
			set { _RuneEnergyDrop = value; }
		}

		private string _StarNumReward1;
		/// <summary>
		/// Tags 20 to 22 are strings that, like the drop-group members, are kept as raw text with
		/// no parsing in this class.
		/// </summary>
		[ProtoMember(20, IsRequired=true, Name="StarNumReward1", DataFormat = DataFormat.Default)]
		public string StarNumReward1
		{
			get { return _StarNumReward1; }
			set { _StarNumReward1 = value; }
		}

		private string _StarNumReward2;
		[ProtoMember(21, IsRequired=true, Name="StarNumReward2", DataFormat = DataFormat.Default)]
		public string StarNumReward2
		{
			get { return _StarNumReward2; }
			set { _StarNumReward2 = value; }
		}

		private string _StarNumReward3;
		[ProtoMember(22, IsRequired=true, Name="StarNumReward3", DataFormat = DataFormat.Default)]
		public string StarNumReward3
		{
			get { return _StarNumReward3; }
			set { _StarNumReward3 = value; }
		}

		/// <summary>
		/// The extension slot lets a payload carrying tags beyond 22 pass through a
		/// DifficultyConfig without losing those fields.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
