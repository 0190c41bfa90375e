/*
 * Holds one record of entourage settings as a protobuf-net message of forty-six tagged members,
 * each a private field behind a plain get/set property, plus an extension store for unrecognised
 * fields. Many members are int ids or ranks whose names point at skills, runes, equipment and
 * items. The class only stores them and performs no lookup or cross-check between them.
 * Deserialization creates an instance through the empty constructor and assigns each tag through
 * its property. Every member is marked required, so default values are not skipped when writing,
 * and fields are independent, so setting them in any order gives the same result.
 */
namespace m
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EntourageConfig")]
    public class EntourageConfig : ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs this parameterless constructor to build instances before assigning
        /// tags; all ints and floats start at 0 and strings at null.
        /// </summary>
        public EntourageConfig() {
		}
		
        /// <summary>
        /// ID and RealID are two separate int tags; nothing here derives one from the other or
        /// keeps them equal.
        /// </summary>
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _RealID;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RealID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RealID
        {
            get { return _RealID; }
            set { _RealID = value; }
        }
        private string _Prefix;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Prefix", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// The prefab name is a plain string that stays null until set or deserialized, and nothing
        /// here checks that it resolves to anything.
        /// </summary>
        private string _relatedPrefabName;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"relatedPrefabName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string relatedPrefabName
        {
            get { return _relatedPrefabName; }
            set { _relatedPrefabName = value; }
        }
        /// <summary>
        /// Scale and YAxisOffset are fixed four-byte floats. A Scale of 0 is written and read like
        /// any other value because nothing here clamps it or substitutes a default.
        /// </summary>
        private float _Scale;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Scale", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float Scale
        {
            get { return _Scale; }
            set { _Scale = value; }
        }
        private float _YAxisOffset;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"YAxisOffset", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float YAxisOffset
        {
            get { return _YAxisOffset; }
            set { _YAxisOffset = value; }
        }
        private string _Portrait;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"Portrait", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Portrait
        {
            get { return _Portrait; }
            set { _Portrait = value; }
        }
        /// <summary>
        /// HeroType and SmallHeroType are raw ints rather than enums, so any number round-trips
        /// unchanged and its meaning rests with the code that reads it.
        /// </summary>
        private int _HeroType;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"HeroType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int HeroType
        {
            get { return _HeroType; }
            set { _HeroType = value; }
        }
        private int _SmallHeroType;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"SmallHeroType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int SmallHeroType
        {
            get { return _SmallHeroType; }
            set { _SmallHeroType = value; }
        }
        /// <summary>
        /// ApptitudeTypeName at tag 11 and Aptitude at tag 15 are independent strings; the class
        /// does not keep them consistent.
        /// </summary>
        private string _ApptitudeTypeName;
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"ApptitudeTypeName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ApptitudeTypeName
        {
            get { return _ApptitudeTypeName; }
            set { _ApptitudeTypeName = value; }
        }
        private int _StartLevel;
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"StartLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StartLevel
        {
            get { return _StartLevel; }
            set { _StartLevel = value; }
        }
        private int _StartRaise;
        [ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"StartRaise", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StartRaise
        {
            get { return _StartRaise; }
            set { _StartRaise = value; }
        }
        private int _NeedCrackNum;
        [ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"NeedCrackNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int NeedCrackNum
        {
            get { return _NeedCrackNum; }
            set { _NeedCrackNum = value; }
        }
        private string _Aptitude;
        [ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"Aptitude", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Aptitude
        {
            get { return _Aptitude; }
            set { _Aptitude = value; }
        }
        /// <summary>
        /// From this tag on, each key takes two bytes instead of one. A key is the tag shifted left
        /// three bits plus a wire type, so tag 15 gives at most 127, one varint byte, while tag 16
        /// starts at 128 and needs a second byte.
        /// </summary>
        private float _dpsMultiplier;
        [ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"dpsMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float dpsMultiplier
        {
            get { return _dpsMultiplier; }
            set { _dpsMultiplier = value; }
        }
        /// <summary>
        /// The dps, hps and hp multipliers are three separate floats with no relation enforced; a
        /// multiplier of 0 is stored exactly as given.
        /// </summary>
        private float _hpsMultiplier;
        [ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"hpsMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float hpsMultiplier
        {
            get { return _hpsMultiplier; }
            set { _hpsMultiplier = value; }
        }
        private float _hpMultiplier;
        [ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"hpMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float hpMultiplier
        {
            get { return _hpMultiplier; }
            set { _hpMultiplier = value; }
        }
        /// <summary>
        /// SetInfo and PeakSetInfo are opaque strings to this class, which neither parses nor
        /// validates them.
        /// </summary>
        private string _SetInfo;
        [ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"SetInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SetInfo
        {
            get { return _SetInfo; }
            set { _SetInfo = value; }
        }
        private string _PeakSetInfo;
        [ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"PeakSetInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public string PeakSetInfo
        {
            get { return _PeakSetInfo; }
            set { _PeakSetInfo = value; }
        }
        /// <summary>
        /// The active skill and each of the three passive slots come as an id followed by an unlock
        /// rank and an advance rank, in consecutive tags 21 to 32. The class stores these groups
        /// without checking that an id is nonzero or that the ranks are ordered.
        /// </summary>
        private int _ActiveSkillID;
        [ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"ActiveSkillID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ActiveSkillID
        {
            get { return _ActiveSkillID; }
            set { _ActiveSkillID = value; }
        }
        private int _ActiveSkillUnlockRank;
        [ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"ActiveSkillUnlockRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ActiveSkillUnlockRank
        {
            get { return _ActiveSkillUnlockRank; }
            set { _ActiveSkillUnlockRank = value; }
        }
        private int _ActiveSkillAdvanceRank;
        [ProtoBuf.ProtoMember(23, IsRequired = true, Name = @"ActiveSkillAdvanceRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ActiveSkillAdvanceRank
        {
            get { return _ActiveSkillAdvanceRank; }
            set { _ActiveSkillAdvanceRank = value; }
        }
        /// <summary>
        /// Opens the first passive group at tag 24, in the position that PassiveSkill2ID and
        /// PassiveSkill3ID take in the second and third groups; its attribute Name matches the
        /// property spelling.
        /// </summary>
        private int _PassiveSkill1IS;
        [ProtoBuf.ProtoMember(24, IsRequired = true, Name = @"PassiveSkill1IS", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill1IS
        {
            get { return _PassiveSkill1IS; }
            set { _PassiveSkill1IS = value; }
        }
        private int _PassiveSkill1UnlockRank;
        [ProtoBuf.ProtoMember(25, IsRequired = true, Name = @"PassiveSkill1UnlockRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill1UnlockRank
        {
            get { return _PassiveSkill1UnlockRank; }
            set { _PassiveSkill1UnlockRank = value; }
        }
        private int _PassiveSkill1AdvanceRank;
        [ProtoBuf.ProtoMember(26, IsRequired = true, Name = @"PassiveSkill1AdvanceRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill1AdvanceRank
        {
            get { return _PassiveSkill1AdvanceRank; }
            set { _PassiveSkill1AdvanceRank = value; }
        }
        private int _PassiveSkill2ID;
        [ProtoBuf.ProtoMember(27, IsRequired = true, Name = @"PassiveSkill2ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill2ID
        {
            get { return _PassiveSkill2ID; }
            set { _PassiveSkill2ID = value; }
        }
        private int _PassiveSkill2UnlockRank;
        [ProtoBuf.ProtoMember(28, IsRequired = true, Name = @"PassiveSkill2UnlockRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill2UnlockRank
        {
            get { return _PassiveSkill2UnlockRank; }
            set { _PassiveSkill2UnlockRank = value; }
        }
        private int _PassiveSkill2AdvanceRank;
        [ProtoBuf.ProtoMember(29, IsRequired = true, Name = @"PassiveSkill2AdvanceRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill2AdvanceRank
        {
            get { return _PassiveSkill2AdvanceRank; }
            set { _PassiveSkill2AdvanceRank = value; }
        }
        private int _PassiveSkill3ID;
        [ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"PassiveSkill3ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill3ID
        {
            get { return _PassiveSkill3ID; }
            set { _PassiveSkill3ID = value; }
        }
        private int _PassiveSkill3UnlockRank;
        [ProtoBuf.ProtoMember(31, IsRequired = true, Name = @"PassiveSkill3UnlockRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill3UnlockRank
        {
            get { return _PassiveSkill3UnlockRank; }
            set { _PassiveSkill3UnlockRank = value; }
        }
        private int _PassiveSkill3AdvanceRank;
        [ProtoBuf.ProtoMember(32, IsRequired = true, Name = @"PassiveSkill3AdvanceRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PassiveSkill3AdvanceRank
        {
            get { return _PassiveSkill3AdvanceRank; }
            set { _PassiveSkill3AdvanceRank = value; }
        }
        /// <summary>
        /// The five Peak ints at tags 33 to 37 follow the normal attack, active skill and three
        /// passive slots one to one by name. Each is independent, so a zero here is stored and
        /// written like any other value.
        /// </summary>
        private int _PeakNormalAttack;
        [ProtoBuf.ProtoMember(33, IsRequired = true, Name = @"PeakNormalAttack", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PeakNormalAttack
        {
            get { return _PeakNormalAttack; }
            set { _PeakNormalAttack = value; }
        }
        private int _PeakActiveSkill;
        [ProtoBuf.ProtoMember(34, IsRequired = true, Name = @"PeakActiveSkill", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PeakActiveSkill
        {
            get { return _PeakActiveSkill; }
            set { _PeakActiveSkill = value; }
        }
        private int _PeakPassiveSkill1;
        [ProtoBuf.ProtoMember(35, IsRequired = true, Name = @"PeakPassiveSkill1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PeakPassiveSkill1
        {
            get { return _PeakPassiveSkill1; }
            set { _PeakPassiveSkill1 = value; }
        }
        private int _PeakPassiveSkill2;
        [ProtoBuf.ProtoMember(36, IsRequired = true, Name = @"PeakPassiveSkill2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PeakPassiveSkill2
        {
            get { return _PeakPassiveSkill2; }
            set { _PeakPassiveSkill2 = value; }
        }
        private int _PeakPassiveSkill3;
        [ProtoBuf.ProtoMember(37, IsRequired = true, Name = @"PeakPassiveSkill3", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PeakPassiveSkill3
        {
            get { return _PeakPassiveSkill3; }
            set { _PeakPassiveSkill3 = value; }
        }
        /// <summary>
        /// The four rune slot ints take tags 38 to 41. Each costs a two-byte key plus one data byte
        /// for values from 0 to 127, so even an all-zero set of slots adds twelve bytes, because
        /// required members are not skipped.
        /// </summary>
        private int _RuneSlot1;
        [ProtoBuf.ProtoMember(38, IsRequired = true, Name = @"RuneSlot1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuneSlot1
        {
            get { return _RuneSlot1; }
            set { _RuneSlot1 = value; }
        }
        private int _RuneSlot2;
        [ProtoBuf.ProtoMember(39, IsRequired = true, Name = @"RuneSlot2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuneSlot2
        {
            get { return _RuneSlot2; }
            set { _RuneSlot2 = value; }
        }
        private int _RuneSlot3;
        [ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"RuneSlot3", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuneSlot3
        {
            get { return _RuneSlot3; }
            set { _RuneSlot3 = value; }
        }
        private int _RuneSlot4;
        [ProtoBuf.ProtoMember(41, IsRequired = true, Name = @"RuneSlot4", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuneSlot4
        {
            get { return _RuneSlot4; }
            set { _RuneSlot4 = value; }
        }
        /// <summary>
        /// Sits apart from NeedCrackNum at tag 14; this class keeps both values without linking
        /// them.
        /// </summary>
        private int _RelatedCrackNumID;
        [ProtoBuf.ProtoMember(42, IsRequired = true, Name = @"RelatedCrackNumID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RelatedCrackNumID
        {
            get { return _RelatedCrackNumID; }
            set { _RelatedCrackNumID = value; }
        }
        private int _ExclusiveEquipment;
        [ProtoBuf.ProtoMember(43, IsRequired = true, Name = @"ExclusiveEquipment", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ExclusiveEquipment
        {
            get { return _ExclusiveEquipment; }
            set { _ExclusiveEquipment = value; }
        }
        /// <summary>
        /// ExclusiveEquipment and SoulContractPartner are raw ints. Negative values can be stored,
        /// but each takes ten bytes on the wire as a sign-extended varint.
        /// </summary>
        private int _SoulContractPartner;
        [ProtoBuf.ProtoMember(44, IsRequired = true, Name = @"SoulContractPartner", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int SoulContractPartner
        {
            get { return _SoulContractPartner; }
            set { _SoulContractPartner = value; }
        }
        /// <summary>
        /// AwakePowerString is a plain string and AwakeConsumeItemID an int; the class neither
        /// parses the string nor checks that the item id is set.
        /// </summary>
        private string _AwakePowerString;
        [ProtoBuf.ProtoMember(45, IsRequired = true, Name = @"AwakePowerString", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AwakePowerString
        {
            get { return _AwakePowerString; }
            set { _AwakePowerString = value; }
        }
        private int _AwakeConsumeItemID;
        [ProtoBuf.ProtoMember(46, IsRequired = true, Name = @"AwakeConsumeItemID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int AwakeConsumeItemID
        {
            get { return _AwakeConsumeItemID; }
            set { _AwakeConsumeItemID = value; }
        }
        /// <summary>
        /// Keeps fields from incoming data whose tags are not declared above, so they survive a
        /// read-then-write cycle. The explicit interface method creates it only when
        /// createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
