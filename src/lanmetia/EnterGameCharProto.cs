/*
 * Protobuf-net message holding a full character snapshot: scalar counters and currencies, nested
 * sub-messages for individual game systems, and repeated lists. Each property maps to a fixed
 * field tag from 1 to 73. The tag, not the property name or its position, is what goes on the
 * wire, so renumbering breaks compatibility with existing peers. Scalars carry DefaultValue, so
 * protobuf-net omits them while they equal zero or false, and a reader gets the same default back
 * for an absent tag. Sub-message properties start null and stay null when their tag is missing,
 * while list properties are created empty and filled in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The whole player state sent on entering the game (inside EnterGameRetProto.data). The
	/// builder dereferences vipMonth, retinueFormation, challenges, lockinfo, wish, hardstage and
	/// the sections it passes straight to builders, so a server must send them.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EnterGameCharProto")]
	public class EnterGameCharProto : IExtensible
	{
		/// <summary>
		/// Written as a two's-complement varint. Small non-negative values take one or two bytes,
		/// while any negative value costs ten bytes because it is sign-extended to 64 bits.
		/// </summary>
		private int _cid;
		[ProtoMember(1, IsRequired = false, Name="cid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cid
		{
			get { return _cid; }
			set { _cid = value; }
		}

		/// <summary>
		/// Empty rather than null by default. An empty name is not written, and a reader that
		/// receives no tag 2 keeps the empty string.
		/// </summary>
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
		[DefaultValue(default(bool))]
		public bool isMale
		{
			get { return _isMale; }
			set { _isMale = value; }
		}

		/// <summary>
		/// The setter accepts any int; neither lv nor reborns (tag 5) is range-checked or tied to
		/// the other in this class.
		/// </summary>
		private int _lv;
		[ProtoMember(4, IsRequired = false, Name="lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}

		private int _reborns;
		[ProtoMember(5, IsRequired = false, Name="reborns", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reborns
		{
			get { return _reborns; }
			set { _reborns = value; }
		}

		/// <summary>
		/// Encoded as a fixed 8-byte double under DataFormat.Default. Whole numbers stay exact only
		/// up to 2^53, beyond which increments of 1 can be lost.
		/// </summary>
		private double _exp;
		[ProtoMember(6, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private int _icon;
		[ProtoMember(7, IsRequired = false, Name="icon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}

		/// <summary>
		/// Repeated int field without IsPacked, so each entry is written as its own tag-8 varint.
		/// Order and duplicates are preserved exactly as added.
		/// </summary>
		private readonly List<int> _honours = new List<int>();
		[ProtoMember(8, Name="honours", DataFormat = DataFormat.TwosComplement)]
		public List<int> honours
		{
			get { return _honours; }
		}

		/// <summary>
		/// Gold is a double like exp, while crystal and diamond below are varint ints. Mixing them
		/// in arithmetic needs an explicit conversion at the call site.
		/// </summary>
		private double _gold;
		[ProtoMember(9, IsRequired = false, Name="gold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		private int _crystal;
		[ProtoMember(10, IsRequired = false, Name="crystal", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int crystal
		{
			get { return _crystal; }
			set { _crystal = value; }
		}

		private int _diamond;
		[ProtoMember(11, IsRequired = false, Name="diamond", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}

		/// <summary>
		/// Kept as a plain value next to lastStaminaUseTime (tag 39); nothing in this class
		/// recomputes one from the other.
		/// </summary>
		private int _stamina;
		[ProtoMember(12, IsRequired = false, Name="stamina", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stamina
		{
			get { return _stamina; }
			set { _stamina = value; }
		}

		private double _energy;
		[ProtoMember(13, IsRequired = false, Name="energy", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double energy
		{
			get { return _energy; }
			set { _energy = value; }
		}

		/// <summary>
		/// A double with the same fixed 8-byte encoding as energy; a value of 0.0 equals the
		/// default and is omitted.
		/// </summary>
		private double _rulemana;
		[ProtoMember(14, IsRequired = false, Name="rulemana", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double rulemana
		{
			get { return _rulemana; }
			set { _rulemana = value; }
		}

		/// <summary>
		/// viplevel and vipexp (tag 16) are independent fields. The class does not derive the level
		/// from the experience or check that they agree.
		/// </summary>
		private int _viplevel;
		[ProtoMember(15, IsRequired = false, Name="viplevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int viplevel
		{
			get { return _viplevel; }
			set { _viplevel = value; }
		}

		private double _vipexp;
		[ProtoMember(16, IsRequired = false, Name="vipexp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double vipexp
		{
			get { return _vipexp; }
			set { _vipexp = value; }
		}

		/// <summary>
		/// getVipFirst and getVipFirstReward (tag 18) are separate flags; each is written only when
		/// true.
		/// </summary>
		private bool _getVipFirst;
		[ProtoMember(17, IsRequired = false, Name="getVipFirst", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool getVipFirst
		{
			get { return _getVipFirst; }
			set { _getVipFirst = value; }
		}

		private bool _getVipFirstReward;
		[ProtoMember(18, IsRequired = false, Name="getVipFirstReward", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool getVipFirstReward
		{
			get { return _getVipFirstReward; }
			set { _getVipFirstReward = value; }
		}

		/// <summary>
		/// Null until set or until tag 19 is read. Null sub-messages produce no output, so code
		/// that reads this property has to handle null.
		/// </summary>
		private VipMonthProto _vipMonth;
		[ProtoMember(19, IsRequired = false, Name="vipMonth", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public VipMonthProto vipMonth
		{
			get { return _vipMonth; }
			set { _vipMonth = value; }
		}

		/// <summary>
		/// A 64-bit field encoded as a varint. Unlike the int fields, it holds values past
		/// int.MaxValue; a negative value still takes ten bytes.
		/// </summary>
		private long _talent;
		[ProtoMember(20, IsRequired = false, Name="talent", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long talent
		{
			get { return _talent; }
			set { _talent = value; }
		}

		/// <summary>
		/// arenaToken and damageToken (tag 22) are separate int counters with no bound enforced
		/// here.
		/// </summary>
		private int _arenaToken;
		[ProtoMember(21, IsRequired = false, Name="arenaToken", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int arenaToken
		{
			get { return _arenaToken; }
			set { _arenaToken = value; }
		}

		private int _damageToken;
		[ProtoMember(22, IsRequired = false, Name="damageToken", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int damageToken
		{
			get { return _damageToken; }
			set { _damageToken = value; }
		}

		/// <summary>
		/// Nested sub-message written as a length-delimited block under tag 23, and only when
		/// non-null.
		/// </summary>
		private WeaponsProto _weapons;
		[ProtoMember(23, IsRequired = false, Name="weapons", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WeaponsProto weapons
		{
			get { return _weapons; }
			set { _weapons = value; }
		}

		/// <summary>
		/// Repeated sub-messages under tag 24. The list object is fixed and never null, and
		/// decoding appends in wire order.
		/// </summary>
		private readonly List<RetinueProto> _retinues = new List<RetinueProto>();
		[ProtoMember(24, Name="retinues", DataFormat = DataFormat.Default)]
		public List<RetinueProto> retinues
		{
			get { return _retinues; }
		}

		/// <summary>
		/// Declared as a list even though the name is singular. Callers must index into it, and it
		/// can be empty when the sender writes no tag-25 entries.
		/// </summary>
		private readonly List<RetinueFormationProto> _retinueFormation = new List<RetinueFormationProto>();
		[ProtoMember(25, Name="retinueFormation", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> retinueFormation
		{
			get { return _retinueFormation; }
		}

		/// <summary>
		/// talentSkillSystem (tag 26) and talentSkill (tag 27) are two separate lists of different
		/// message types; this class does not link their entries.
		/// </summary>
		private readonly List<TalentSystemProto> _talentSkillSystem = new List<TalentSystemProto>();
		[ProtoMember(26, Name="talentSkillSystem", DataFormat = DataFormat.Default)]
		public List<TalentSystemProto> talentSkillSystem
		{
			get { return _talentSkillSystem; }
		}

		private readonly List<TalentSkillProto> _talentSkill = new List<TalentSkillProto>();
		[ProtoMember(27, Name="talentSkill", DataFormat = DataFormat.Default)]
		public List<TalentSkillProto> talentSkill
		{
			get { return _talentSkill; }
		}

		/// <summary>
		/// Empty, not null, when no tag-28 entries arrive, so checking Count is how a reader learns
		/// nothing was sent.
		/// </summary>
		private readonly List<ChallengeInfoProto> _challenges = new List<ChallengeInfoProto>();
		[ProtoMember(28, Name="challenges", DataFormat = DataFormat.Default)]
		public List<ChallengeInfoProto> challenges
		{
			get { return _challenges; }
		}

		/// <summary>
		/// Repeated StoreInfoProto entries under tag 29, filled in place by the deserializer.
		/// </summary>
		private readonly List<StoreInfoProto> _stores = new List<StoreInfoProto>();
		[ProtoMember(29, Name="stores", DataFormat = DataFormat.Default)]
		public List<StoreInfoProto> stores
		{
			get { return _stores; }
		}

		/// <summary>
		/// The sub-messages from here on (arena, secretPlace, cards, items, stages and the rest)
		/// all follow the same rule: null means the tag was absent or the value was never set.
		/// </summary>
		private ArenaProto _arena;
		[ProtoMember(30, IsRequired = false, Name="arena", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ArenaProto arena
		{
			get { return _arena; }
			set { _arena = value; }
		}

		private SecretPlaceInfoProto _secretPlace;
		[ProtoMember(31, IsRequired = false, Name="secretPlace", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SecretPlaceInfoProto secretPlace
		{
			get { return _secretPlace; }
			set { _secretPlace = value; }
		}

		private CardsProto _cards;
		[ProtoMember(32, IsRequired = false, Name="cards", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CardsProto cards
		{
			get { return _cards; }
			set { _cards = value; }
		}

		private ItemsProto _items;
		[ProtoMember(33, IsRequired = false, Name="items", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemsProto items
		{
			get { return _items; }
			set { _items = value; }
		}

		private StagesProto _stages;
		[ProtoMember(34, IsRequired = false, Name="stages", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public StagesProto stages
		{
			get { return _stages; }
			set { _stages = value; }
		}

		/// <summary>
		/// stageState (tag 35) is a separate message type from stages (tag 34), so each can be
		/// present or null independently.
		/// </summary>
		private StageStateBriefProto _stageState;
		[ProtoMember(35, IsRequired = false, Name="stageState", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public StageStateBriefProto stageState
		{
			get { return _stageState; }
			set { _stageState = value; }
		}

		private FormationsProto _formations;
		[ProtoMember(36, IsRequired = false, Name="formations", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public FormationsProto formations
		{
			get { return _formations; }
			set { _formations = value; }
		}

		private ContSignProto _contSign;
		[ProtoMember(37, IsRequired = false, Name="contSign", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ContSignProto contSign
		{
			get { return _contSign; }
			set { _contSign = value; }
		}

		/// <summary>
		/// A 64-bit value with no unit fixed by this class. It is only comparable with
		/// lastStaminaUseTime if the sender fills both from the same clock.
		/// </summary>
		private long _currentTime;
		[ProtoMember(38, IsRequired = false, Name="currentTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long currentTime
		{
			get { return _currentTime; }
			set { _currentTime = value; }
		}

		private long _lastStaminaUseTime;
		[ProtoMember(39, IsRequired = false, Name="lastStaminaUseTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastStaminaUseTime
		{
			get { return _lastStaminaUseTime; }
			set { _lastStaminaUseTime = value; }
		}

		/// <summary>
		/// Same IntValuesProto type as recharge (tag 43). The two are told apart only by their tag,
		/// so swapping tags would silently swap their meaning.
		/// </summary>
		private IntValuesProto _guide;
		[ProtoMember(40, IsRequired = false, Name="guide", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public IntValuesProto guide
		{
			get { return _guide; }
			set { _guide = value; }
		}

		private HandbookProto _handbook;
		[ProtoMember(41, IsRequired = false, Name="handbook", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public HandbookProto handbook
		{
			get { return _handbook; }
			set { _handbook = value; }
		}

		/// <summary>
		/// An int total sent alongside the recharge sub-message; nothing here checks the one
		/// against the other.
		/// </summary>
		private int _totalRecharge;
		[ProtoMember(42, IsRequired = false, Name="totalRecharge", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int totalRecharge
		{
			get { return _totalRecharge; }
			set { _totalRecharge = value; }
		}

		private IntValuesProto _recharge;
		[ProtoMember(43, IsRequired = false, Name="recharge", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public IntValuesProto recharge
		{
			get { return _recharge; }
			set { _recharge = value; }
		}

		/// <summary>
		/// battlePower and maxbattlePower (tag 45) are independent doubles. The class does not
		/// enforce that the maximum is at least the current value.
		/// </summary>
		private double _battlePower;
		[ProtoMember(44, IsRequired = false, Name="battlePower", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double battlePower
		{
			get { return _battlePower; }
			set { _battlePower = value; }
		}

		private double _maxbattlePower;
		[ProtoMember(45, IsRequired = false, Name="maxbattlePower", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double maxbattlePower
		{
			get { return _maxbattlePower; }
			set { _maxbattlePower = value; }
		}

		private MinerProto _miner;
		[ProtoMember(46, IsRequired = false, Name="miner", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MinerProto miner
		{
			get { return _miner; }
			set { _miner = value; }
		}

		private NormalStageProto _normalstage;
		[ProtoMember(47, IsRequired = false, Name="normalstage", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public NormalStageProto normalstage
		{
			get { return _normalstage; }
			set { _normalstage = value; }
		}

		private HangupInfoProto _stagehangup;
		[ProtoMember(48, IsRequired = false, Name="stagehangup", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public HangupInfoProto stagehangup
		{
			get { return _stagehangup; }
			set { _stagehangup = value; }
		}

		private MonsterKillProto _kills;
		[ProtoMember(49, IsRequired = false, Name="kills", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MonsterKillProto kills
		{
			get { return _kills; }
			set { _kills = value; }
		}

		private BossStageInfoProto _bossInfo;
		[ProtoMember(50, IsRequired = false, Name="bossInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BossStageInfoProto bossInfo
		{
			get { return _bossInfo; }
			set { _bossInfo = value; }
		}

		private FixSoulProto _fixsoul;
		[ProtoMember(51, IsRequired = false, Name="fixsoul", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public FixSoulProto fixsoul
		{
			get { return _fixsoul; }
			set { _fixsoul = value; }
		}

		/// <summary>
		/// Plain varint int; zero is omitted from the output.
		/// </summary>
		private int _soul;
		[ProtoMember(52, IsRequired = false, Name="soul", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soul
		{
			get { return _soul; }
			set { _soul = value; }
		}

		private MysteryCaveProto _mysteryCave;
		[ProtoMember(53, IsRequired = false, Name="mysteryCave", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MysteryCaveProto mysteryCave
		{
			get { return _mysteryCave; }
			set { _mysteryCave = value; }
		}

		private BlackMarketProto _blackMarket;
		[ProtoMember(54, IsRequired = false, Name="blackMarket", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BlackMarketProto blackMarket
		{
			get { return _blackMarket; }
			set { _blackMarket = value; }
		}

		/// <summary>
		/// The property is capitalized unlike its neighbours. Only tag 55 matters in the binary
		/// format, so renaming the property alone does not change the encoded data.
		/// </summary>
		private MysteryStoneProto _MysteryStone;
		[ProtoMember(55, IsRequired = false, Name="MysteryStone", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MysteryStoneProto MysteryStone
		{
			get { return _MysteryStone; }
			set { _MysteryStone = value; }
		}

		private GambleStoneProto _gambleStone;
		[ProtoMember(56, IsRequired = false, Name="gambleStone", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GambleStoneProto gambleStone
		{
			get { return _gambleStone; }
			set { _gambleStone = value; }
		}

		/// <summary>
		/// An int kept separate from the MysteryStone sub-message; the two are not kept in sync by
		/// this class.
		/// </summary>
		private int _mysteryStoneOriginal;
		[ProtoMember(57, IsRequired = false, Name="mysteryStoneOriginal", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mysteryStoneOriginal
		{
			get { return _mysteryStoneOriginal; }
			set { _mysteryStoneOriginal = value; }
		}

		/// <summary>
		/// Tag 58; the property and wire name keep this exact spelling.
		/// </summary>
		private GreateSecretPlaceProto _greateSecretPlaceProto;
		[ProtoMember(58, IsRequired = false, Name="greateSecretPlaceProto", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GreateSecretPlaceProto greateSecretPlaceProto
		{
			get { return _greateSecretPlaceProto; }
			set { _greateSecretPlaceProto = value; }
		}

		private WantedProto _wantedInfo;
		[ProtoMember(59, IsRequired = false, Name="wantedInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WantedProto wantedInfo
		{
			get { return _wantedInfo; }
			set { _wantedInfo = value; }
		}

		private FunctionLockChangeProto _lockinfo;
		[ProtoMember(60, IsRequired = false, Name="lockinfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public FunctionLockChangeProto lockinfo
		{
			get { return _lockinfo; }
			set { _lockinfo = value; }
		}

		private SkillInfoProto _skillInfo;
		[ProtoMember(61, IsRequired = false, Name="skillInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SkillInfoProto skillInfo
		{
			get { return _skillInfo; }
			set { _skillInfo = value; }
		}

		private WishProto _wish;
		[ProtoMember(62, IsRequired = false, Name="wish", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WishProto wish
		{
			get { return _wish; }
			set { _wish = value; }
		}

		private UnionInfoProto _unionInfo;
		[ProtoMember(63, IsRequired = false, Name="unionInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public UnionInfoProto unionInfo
		{
			get { return _unionInfo; }
			set { _unionInfo = value; }
		}

		/// <summary>
		/// Unpacked repeated ints under tag 64, one varint per element; an empty list writes
		/// nothing at all.
		/// </summary>
		private readonly List<int> _diamondBought = new List<int>();
		[ProtoMember(64, Name="diamondBought", DataFormat = DataFormat.TwosComplement)]
		public List<int> diamondBought
		{
			get { return _diamondBought; }
		}

		private WeaponEnchantChangeProto _enchantChange;
		[ProtoMember(65, IsRequired = false, Name="enchantChange", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WeaponEnchantChangeProto enchantChange
		{
			get { return _enchantChange; }
			set { _enchantChange = value; }
		}

		/// <summary>
		/// Each element is an EnterChatProto that holds its own ChatProto list. Reaching a chat
		/// entry takes two levels of indexing, and either level can be empty.
		/// </summary>
		private readonly List<EnterChatProto> _chatInfo = new List<EnterChatProto>();
		[ProtoMember(66, Name="chatInfo", DataFormat = DataFormat.Default)]
		public List<EnterChatProto> chatInfo
		{
			get { return _chatInfo; }
		}

		/// <summary>
		/// TDServerID and TDPlayerID (tag 68) are two independent ints with zero as their omitted
		/// default.
		/// </summary>
		private int _TDServerID;
		[ProtoMember(67, IsRequired = false, Name="TDServerID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int TDServerID
		{
			get { return _TDServerID; }
			set { _TDServerID = value; }
		}

		private int _TDPlayerID;
		[ProtoMember(68, IsRequired = false, Name="TDPlayerID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int TDPlayerID
		{
			get { return _TDPlayerID; }
			set { _TDPlayerID = value; }
		}

		private RulesProto _rules;
		[ProtoMember(69, IsRequired = false, Name="rules", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public RulesProto rules
		{
			get { return _rules; }
			set { _rules = value; }
		}

		private BeliefProto _belief;
		[ProtoMember(70, IsRequired = false, Name="belief", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BeliefProto belief
		{
			get { return _belief; }
			set { _belief = value; }
		}

		/// <summary>
		/// Null unless tag 71 is present; like the other sub-messages, it has no non-null fallback
		/// in this class.
		/// </summary>
		private HardStageProto _hardstage;
		[ProtoMember(71, IsRequired = false, Name="hardstage", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public HardStageProto hardstage
		{
			get { return _hardstage; }
			set { _hardstage = value; }
		}

		/// <summary>
		/// retinueStarMarkLevel and retinueResonanceLevel (tag 73) are plain ints; no range or
		/// relation between them is enforced here.
		/// </summary>
		private int _retinueStarMarkLevel;
		[ProtoMember(72, IsRequired = false, Name="retinueStarMarkLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int retinueStarMarkLevel
		{
			get { return _retinueStarMarkLevel; }
			set { _retinueStarMarkLevel = value; }
		}

		private int _retinueResonanceLevel;
		[ProtoMember(73, IsRequired = false, Name="retinueResonanceLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int retinueResonanceLevel
		{
			get { return _retinueResonanceLevel; }
			set { _retinueResonanceLevel = value; }
		}

		/// <summary>
		/// Created lazily by Extensible.GetExtensionObject when createIfMissing is true. It stores
		/// fields whose tags this class does not declare, so extra data from a sender survives a
		/// read followed by a rewrite.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference; protobuf-net calls it while reading and writing unknown fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
