/*
 * Declares fifteen protobuf-net message contracts that hold plain configuration rows: each class
 * is a flat bag of get/set properties over private backing fields, with no logic between them.
 * Data moves in one direction, from a protobuf stream into these objects through the library's
 * reflection, and back out the same way; the classes share no state with each other and impose no
 * call order. Each property's ProtoMember tag, not its name, decides where its value sits on the
 * wire. Each class also implements IExtensible, so unrecognized fields survive a read-then-write
 * round trip.
 */
namespace m
{
	/// <summary>
	/// Row with nineteen required members tagged 1 to 19 in declaration order; Serializable
	/// additionally opts the type into .NET runtime serialization, which is independent of the
	/// protobuf contract and does not use the tags.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildRankConfig")]
	public class GuildRankConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net needs a reachable parameterless constructor to create an empty instance
		/// before it assigns members from the stream, so removing it or adding a required-argument
		/// constructor alone breaks deserialization.
		/// </summary>
		public GuildRankConfig() {}
		
		/// <summary>
		/// The explicit default(int) initializer is zero, the same value the runtime would give
		/// anyway; with IsRequired set, protobuf-net still writes that zero rather than omitting it
		/// as a default.
		/// </summary>
		private int _GuildLevel = default(int);
		/// <summary>
		/// TwosComplement stores the int as a plain varint: 300 takes two payload bytes, while any
		/// negative value such as -1 is sign-extended to 64 bits and takes ten, so negative levels
		/// cost far more space than positive ones.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildLevel
		{
			get { return _GuildLevel; }
			set { _GuildLevel = value; }
		}
		
		private int _GuildExp = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GuildExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildExp
		{
			get { return _GuildExp; }
			set { _GuildExp = value; }
		}
		
		private int _GuildCapacity = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"GuildCapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildCapacity
		{
			get { return _GuildCapacity; }
			set { _GuildCapacity = value; }
		}
		
		private int _OpenBossID = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"OpenBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int OpenBossID
		{
			get { return _OpenBossID; }
			set { _OpenBossID = value; }
		}
		
		/// <summary>
		/// DataFormat.Default for a string means a length-prefixed UTF-8 payload, so the encoded
		/// size grows with the byte length of the text, not its character count.
		/// </summary>
		private string _OpenBossName = default(string);
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"OpenBossName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string OpenBossName
		{
			get { return _OpenBossName; }
			set { _OpenBossName = value; }
		}
		
		private int _BossDifficulty = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"BossDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossDifficulty
		{
			get { return _BossDifficulty; }
			set { _BossDifficulty = value; }
		}
		
		private int _BossRewardExp = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"BossRewardExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossRewardExp
		{
			get { return _BossRewardExp; }
			set { _BossRewardExp = value; }
		}
		
		private int _ChallengeRewardReputation = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"ChallengeRewardReputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ChallengeRewardReputation
		{
			get { return _ChallengeRewardReputation; }
			set { _ChallengeRewardReputation = value; }
		}
		
		private int _BossRewardReputation = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"BossRewardReputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossRewardReputation
		{
			get { return _BossRewardReputation; }
			set { _BossRewardReputation = value; }
		}
		
		/// <summary>
		/// The five threshold/reward pairs interleave their tags: threshold n uses tag 8 + 2n and
		/// reward n uses tag 9 + 2n, so pair 3 lands on tags 14 and 15 and pair 5 on 18 and 19;
		/// inserting a new member between pairs would require renumbering and break existing data.
		/// </summary>
		private int _AltarThreshold1 = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"AltarThreshold1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AltarThreshold1
		{
			get { return _AltarThreshold1; }
			set { _AltarThreshold1 = value; }
		}
		
		private string _AltarReward1 = default(string);
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"AltarReward1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AltarReward1
		{
			get { return _AltarReward1; }
			set { _AltarReward1 = value; }
		}
		
		private int _AltarThreshold2 = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"AltarThreshold2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AltarThreshold2
		{
			get { return _AltarThreshold2; }
			set { _AltarThreshold2 = value; }
		}
		
		private string _AltarReward2 = default(string);
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"AltarReward2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AltarReward2
		{
			get { return _AltarReward2; }
			set { _AltarReward2 = value; }
		}
		
		private int _AltarThreshold3 = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"AltarThreshold3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AltarThreshold3
		{
			get { return _AltarThreshold3; }
			set { _AltarThreshold3 = value; }
		}
		
		private string _AltarReward3 = default(string);
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"AltarReward3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AltarReward3
		{
			get { return _AltarReward3; }
			set { _AltarReward3 = value; }
		}
		
		/// <summary>
		/// Tags 16 and above need a two-byte key on the wire: for tag 16 with varint wire type 0
		/// the key is (16 &lt;&lt; 3) | 0 = 128, past the one-byte limit of 127, whereas tag 15
		/// gives 120 and fits in one byte.
		/// </summary>
		private int _AltarThreshold4 = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"AltarThreshold4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AltarThreshold4
		{
			get { return _AltarThreshold4; }
			set { _AltarThreshold4 = value; }
		}
		
		private string _AltarReward4 = default(string);
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"AltarReward4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AltarReward4
		{
			get { return _AltarReward4; }
			set { _AltarReward4 = value; }
		}
		
		private int _AltarThreshold5 = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"AltarThreshold5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AltarThreshold5
		{
			get { return _AltarThreshold5; }
			set { _AltarThreshold5 = value; }
		}
		
		private string _AltarReward5 = default(string);
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"AltarReward5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AltarReward5
		{
			get { return _AltarReward5; }
			set { _AltarReward5 = value; }
		}
		/// <summary>
		/// Holds fields read from the stream whose tags match no member of this class, so data
		/// written against a wider schema is kept and written back out; it stays null until
		/// something needs to store such a field.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference; the
		/// field is passed by ref so the library helper can allocate the buffer on first use when
		/// createIfMissing is true and store it back into this instance, and otherwise hand back
		/// whatever is already there.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has no mapped members, so every field present in an incoming message ends up in the
	/// extension object rather than in a property, and serializing writes back only what that
	/// object holds.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildShopConfig")]
	public class GuildShopConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Kept even though the class is empty, since protobuf-net still has to construct an
		/// instance before it can attach unknown fields to it.
		/// </summary>
		public GuildShopConfig() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three required members at tags 1 to 3: two varint ints followed by one length-prefixed
	/// string.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HomemineConfig")]
	public class HomemineConfig : global::ProtoBuf.IExtensible
	{
		public HomemineConfig() {}
		
		private int _MineLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MineLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MineLevel
		{
			get { return _MineLevel; }
			set { _MineLevel = value; }
		}
		
		private int _ProductionAmount = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ProductionAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProductionAmount
		{
			get { return _ProductionAmount; }
			set { _ProductionAmount = value; }
		}
		
		/// <summary>
		/// Kept as a string, so any structure inside the text is opaque to the protobuf layer and
		/// must be parsed by whoever reads the property.
		/// </summary>
		private string _BuildNeeded = default(string);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"BuildNeeded", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string BuildNeeded
		{
			get { return _BuildNeeded; }
			set { _BuildNeeded = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Contract with no mapped members; all incoming fields are retained only through the extension
	/// buffer below.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IndividualConfig")]
	public class IndividualConfig : global::ProtoBuf.IExtensible
	{
		public IndividualConfig() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Twelve required members at tags 1 to 12, mixing ints, strings and one double; because every
	/// tag is 15 or less, each field key fits in a single byte.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemConfig")]
	public class ItemConfig : global::ProtoBuf.IExtensible
	{
		public ItemConfig() {}
		
		/// <summary>
		/// Tag 1 carries this int; changing the number, not the property name, is what would make
		/// previously encoded rows unreadable as this member.
		/// </summary>
		private int _ID = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
		private string _Atlas = default(string);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Atlas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Atlas
		{
			get { return _Atlas; }
			set { _Atlas = value; }
		}
		
		private string _Icon = default(string);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Icon
		{
			get { return _Icon; }
			set { _Icon = value; }
		}
		
		private string _Name = default(string);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		
		private string _Description = default(string);
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}
		
		private int _Rarity = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Rarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Rarity
		{
			get { return _Rarity; }
			set { _Rarity = value; }
		}
		
		private int _ChestBoxLevel = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"ChestBoxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ChestBoxLevel
		{
			get { return _ChestBoxLevel; }
			set { _ChestBoxLevel = value; }
		}
		
		/// <summary>
		/// The only double in this class; its DataFormat attribute is kept exactly as declared and
		/// should be left alone, since changing how a number is encoded alters the bytes existing
		/// data expects.
		/// </summary>
		private double _GemValue = default(double);
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"GemValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double GemValue
		{
			get { return _GemValue; }
			set { _GemValue = value; }
		}
		
		private string _GemAttributeBonus = default(string);
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"GemAttributeBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string GemAttributeBonus
		{
			get { return _GemAttributeBonus; }
			set { _GemAttributeBonus = value; }
		}
		
		private int _ItemType = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ItemType
		{
			get { return _ItemType; }
			set { _ItemType = value; }
		}
		
		/// <summary>
		/// Two separate string members at tags 11 and 12 are read independently; either may be
		/// absent from a particular row's text content without affecting the other.
		/// </summary>
		private string _ItemHowToGetItString = default(string);
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"ItemHowToGetItString", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ItemHowToGetItString
		{
			get { return _ItemHowToGetItString; }
			set { _ItemHowToGetItString = value; }
		}
		
		private string _ItemHowToGetItFromBossString = default(string);
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"ItemHowToGetItFromBossString", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ItemHowToGetItFromBossString
		{
			get { return _ItemHowToGetItFromBossString; }
			set { _ItemHowToGetItFromBossString = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Two required int members at tags 1 and 2; a serialized row with both small positive values
	/// is only four bytes, one key byte plus one value byte each.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"JewelConfig")]
	public class JewelConfig : global::ProtoBuf.IExtensible
	{
		public JewelConfig() {}
		
		private int _OreLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OreLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int OreLevel
		{
			get { return _OreLevel; }
			set { _OreLevel = value; }
		}
		
		private int _MiningTimes = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MiningTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MiningTimes
		{
			get { return _MiningTimes; }
			set { _MiningTimes = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Member names here start lower-case, and the Name given to each ProtoMember matches them
	/// exactly; that Name only labels the field in schema output, while the wire still identifies
	/// it by tag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"JewelCostConfig")]
	public class JewelCostConfig : global::ProtoBuf.IExtensible
	{
		public JewelCostConfig() {}
		
		private int _miningTimes = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"miningTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int miningTimes
		{
			get { return _miningTimes; }
			set { _miningTimes = value; }
		}
		
		/// <summary>
		/// A double stored under tag 2; as with the other double members, its declared DataFormat
		/// is part of the wire contract and must match whatever wrote the data.
		/// </summary>
		private double _moneyCost = default(double);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"moneyCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double moneyCost
		{
			get { return _moneyCost; }
			set { _moneyCost = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Single required string at tag 1, so each row is one key byte, a length prefix and the UTF-8
	/// bytes of the text.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"KeywordsFilterConfig")]
	public class KeywordsFilterConfig : global::ProtoBuf.IExtensible
	{
		public KeywordsFilterConfig() {}
		
		private string _keyword = default(string);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"keyword", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string keyword
		{
			get { return _keyword; }
			set { _keyword = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Contract with no mapped members; whatever the stream carries for it is held only in the
	/// extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LadderConfig")]
	public class LadderConfig : global::ProtoBuf.IExtensible
	{
		public LadderConfig() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Another member-less contract that acts purely as a carrier for unknown fields through
	/// IExtensible.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LadderRankUpRewardConfig")]
	public class LadderRankUpRewardConfig : global::ProtoBuf.IExtensible
	{
		public LadderRankUpRewardConfig() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three required ints at tags 1 to 3, each a varint; a row of 1, 50 and 10 encodes in six
	/// bytes, a one-byte key and a one-byte value per field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LadderRewardConfig")]
	public class LadderRewardConfig : global::ProtoBuf.IExtensible
	{
		public LadderRewardConfig() {}
		
		private int _Ranking = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Ranking
		{
			get { return _Ranking; }
			set { _Ranking = value; }
		}
		
		private int _LadderCoin = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LadderCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LadderCoin
		{
			get { return _LadderCoin; }
			set { _LadderCoin = value; }
		}
		
		private int _RaiseStone = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RaiseStone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RaiseStone
		{
			get { return _RaiseStone; }
			set { _RaiseStone = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Member-less contract; any data round-trips only through the extension buffer.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LadderShopConfig")]
	public class LadderShopConfig : global::ProtoBuf.IExtensible
	{
		public LadderShopConfig() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One int key followed by two float multipliers; the int is a varint while both floats use
	/// fixed-width encoding.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LvRaiseAttributeBonusConfig")]
	public class LvRaiseAttributeBonusConfig : global::ProtoBuf.IExtensible
	{
		public LvRaiseAttributeBonusConfig() {}
		
		private int _LvOrRebornID = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LvOrRebornID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LvOrRebornID
		{
			get { return _LvOrRebornID; }
			set { _LvOrRebornID = value; }
		}
		
		/// <summary>
		/// FixedSize writes a float as exactly four bytes whatever its value, so 1.5 and 1000.0
		/// cost the same five bytes with the key, and precision is that of a 32-bit float.
		/// </summary>
		private float _LvAttributeMultiplier = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LvAttributeMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float LvAttributeMultiplier
		{
			get { return _LvAttributeMultiplier; }
			set { _LvAttributeMultiplier = value; }
		}
		
		private float _RebornAttributeMultiplier = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RebornAttributeMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float RebornAttributeMultiplier
		{
			get { return _RebornAttributeMultiplier; }
			set { _RebornAttributeMultiplier = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Five required members at tags 1 to 5: one int and four strings, all string members
	/// length-prefixed UTF-8.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MineConfig")]
	public class MineConfig : global::ProtoBuf.IExtensible
	{
		public MineConfig() {}
		
		private int _MineID = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MineID
		{
			get { return _MineID; }
			set { _MineID = value; }
		}
		
		private string _MineName = default(string);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MineName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string MineName
		{
			get { return _MineName; }
			set { _MineName = value; }
		}
		
		private string _MineIcon = default(string);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MineIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string MineIcon
		{
			get { return _MineIcon; }
			set { _MineIcon = value; }
		}
		
		private string _MineNameIcon = default(string);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MineNameIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string MineNameIcon
		{
			get { return _MineNameIcon; }
			set { _MineNameIcon = value; }
		}
		
		/// <summary>
		/// Although the name suggests a category, this member is a string, so comparisons against
		/// it are text comparisons and any mapping to numeric kinds happens outside this class.
		/// </summary>
		private string _ProductionType = default(string);
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ProductionType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ProductionType
		{
			get { return _ProductionType; }
			set { _ProductionType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The widest contract here, 23 required members at tags 1 to 23 in declaration order, mixing
	/// varint ints, fixed four-byte floats and strings.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MonsterConfig")]
	public class MonsterConfig : global::ProtoBuf.IExtensible
	{
		public MonsterConfig() {}
		
		private int _ID = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
		private string _Name = default(string);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		
		private string _relatedPrefabName = default(string);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"relatedPrefabName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string relatedPrefabName
		{
			get { return _relatedPrefabName; }
			set { _relatedPrefabName = value; }
		}
		
		private int _HeroType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"HeroType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HeroType
		{
			get { return _HeroType; }
			set { _HeroType = value; }
		}
		
		private int _SmallHeroType = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SmallHeroType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SmallHeroType
		{
			get { return _SmallHeroType; }
			set { _SmallHeroType = value; }
		}
		
		/// <summary>
		/// FixedSize float, four bytes on the wire; the same format is used for the three
		/// multiplier members at tags 10 to 12.
		/// </summary>
		private float _zoom = default(float);
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"zoom", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float zoom
		{
			get { return _zoom; }
			set { _zoom = value; }
		}
		
		private string _leftWeaponPrefabName = default(string);
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"leftWeaponPrefabName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string leftWeaponPrefabName
		{
			get { return _leftWeaponPrefabName; }
			set { _leftWeaponPrefabName = value; }
		}
		
		private string _rightWeaponPrefabName = default(string);
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"rightWeaponPrefabName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string rightWeaponPrefabName
		{
			get { return _rightWeaponPrefabName; }
			set { _rightWeaponPrefabName = value; }
		}
		
		private int _race = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"race", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int race
		{
			get { return _race; }
			set { _race = value; }
		}
		
		private float _DamageMultiplier = default(float);
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"DamageMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float DamageMultiplier
		{
			get { return _DamageMultiplier; }
			set { _DamageMultiplier = value; }
		}
		
		private float _HPMultiplier = default(float);
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"HPMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float HPMultiplier
		{
			get { return _HPMultiplier; }
			set { _HPMultiplier = value; }
		}
		
		private float _SkillCooldownMultiplier = default(float);
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"SkillCooldownMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float SkillCooldownMultiplier
		{
			get { return _SkillCooldownMultiplier; }
			set { _SkillCooldownMultiplier = value; }
		}
		
		/// <summary>
		/// These four rate and damage members are ints, not floats, so any fractional scaling must
		/// be encoded into the integer value by whoever writes the data.
		/// </summary>
		private int _CriticalRate = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"CriticalRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CriticalRate
		{
			get { return _CriticalRate; }
			set { _CriticalRate = value; }
		}
		
		private int _CriticalDamage = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"CriticalDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CriticalDamage
		{
			get { return _CriticalDamage; }
			set { _CriticalDamage = value; }
		}
		
		private int _ParryRate = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"ParryRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ParryRate
		{
			get { return _ParryRate; }
			set { _ParryRate = value; }
		}
		
		private int _ParryDamage = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"ParryDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ParryDamage
		{
			get { return _ParryDamage; }
			set { _ParryDamage = value; }
		}
		
		/// <summary>
		/// Skills are four separate int members at tags 17 to 20 rather than a repeated field, so
		/// the count is fixed at four and each key takes two bytes: tag 17 gives (17 &lt;&lt; 3) |
		/// 0 = 136.
		/// </summary>
		private int _SkillID1 = default(int);
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"SkillID1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillID1
		{
			get { return _SkillID1; }
			set { _SkillID1 = value; }
		}
		
		private int _SkillID2 = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"SkillID2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillID2
		{
			get { return _SkillID2; }
			set { _SkillID2 = value; }
		}
		
		private int _SkillID3 = default(int);
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"SkillID3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillID3
		{
			get { return _SkillID3; }
			set { _SkillID3 = value; }
		}
		
		private int _SkillID4 = default(int);
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"SkillID4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillID4
		{
			get { return _SkillID4; }
			set { _SkillID4 = value; }
		}
		
		/// <summary>
		/// Three int delays at tags 21 to 23, each a varint; a delay of 12 costs three bytes, two
		/// for the key because the tag exceeds 15 and one for the value.
		/// </summary>
		private int _AttackDamageDelayInFrame = default(int);
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"AttackDamageDelayInFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AttackDamageDelayInFrame
		{
			get { return _AttackDamageDelayInFrame; }
			set { _AttackDamageDelayInFrame = value; }
		}
		
		private int _TrickDamageDelayInFrame = default(int);
		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"TrickDamageDelayInFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TrickDamageDelayInFrame
		{
			get { return _TrickDamageDelayInFrame; }
			set { _TrickDamageDelayInFrame = value; }
		}
		
		private int _SkillDamageDelayInFrame = default(int);
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"SkillDamageDelayInFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillDamageDelayInFrame
		{
			get { return _SkillDamageDelayInFrame; }
			set { _SkillDamageDelayInFrame = value; }
		}
		/// <summary>
		/// Same unknown-field store as in the other contracts: null until the library first needs
		/// to record a field with an unmapped tag.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
