/*
 * Holds the full description of one monster active skill as a protobuf-net row of twenty tagged
 * members. Tags 1 to 4 carry identity and display text, tags 5 to 10 timing in milliseconds, tags
 * 11 to 13 damage and evasion tuning, tags 14 to 19 break and shield settings, and tag 20 a debuff
 * string. Every member is marked required, so protobuf-net writes each one even at its default
 * value. The class computes nothing; it only stores values for other code to read, and it keeps
 * any fields with unknown tags in the extension object.
 */
namespace m
{
    /// <summary>
    /// One row of the monster active skill table. Times are in milliseconds; DebuffList lists the debuffs laid on the player as "buffID:durationInSecond:multiplier" entries joined by ';'.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MosASkillConfig")]
    public class MosASkillConfig : ProtoBuf.IExtensible
    {
        public MosASkillConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// Kept as plain text; nothing here checks that it refers to anything.
        /// </summary>
        private string _SkillIcon;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"SkillIcon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SkillIcon
        {
            get { return _SkillIcon; }
            set { _SkillIcon = value; }
        }
        private string _Description;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Description", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Held as int milliseconds, so the longest possible value is 2,147,483,647 ms, about 24.8
        /// days. For example, 1500 means 1.5 seconds.
        /// </summary>
        private int _CoolDownInMilliSecond;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"CoolDownInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CoolDownInMilliSecond
        {
            get { return _CoolDownInMilliSecond; }
            set { _CoolDownInMilliSecond = value; }
        }
        /// <summary>
        /// Stored apart from CoolDownInMilliSecond with no link between the two, so each is read as
        /// given; both are signed and nothing rejects negative values.
        /// </summary>
        private int _CoolDownInMilliSecondForFirstRound;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"CoolDownInMilliSecondForFirstRound", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CoolDownInMilliSecondForFirstRound
        {
            get { return _CoolDownInMilliSecondForFirstRound; }
            set { _CoolDownInMilliSecondForFirstRound = value; }
        }
        /// <summary>
        /// The millisecond counts under tags 7 to 10 are varints, so a value such as 2000 takes two
        /// bytes on the wire.
        /// </summary>
        private int _ChargeTimeInMilliSeconds;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"ChargeTimeInMilliSeconds", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ChargeTimeInMilliSeconds
        {
            get { return _ChargeTimeInMilliSeconds; }
            set { _ChargeTimeInMilliSeconds = value; }
        }
        private int _ContinuousTimeInMilliSecond;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"ContinuousTimeInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ContinuousTimeInMilliSecond
        {
            get { return _ContinuousTimeInMilliSecond; }
            set { _ContinuousTimeInMilliSecond = value; }
        }
        private int _WeakPointTimeInMilliSecond;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"WeakPointTimeInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int WeakPointTimeInMilliSecond
        {
            get { return _WeakPointTimeInMilliSecond; }
            set { _WeakPointTimeInMilliSecond = value; }
        }
        /// <summary>
        /// Stored as given, 0 included. For example, a ContinuousTimeInMilliSecond of 3000 over an
        /// interval of 500 spans 3000 / 500 = 6 intervals.
        /// </summary>
        private int _DamageIntervalInMilliSecond;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"DamageIntervalInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int DamageIntervalInMilliSecond
        {
            get { return _DamageIntervalInMilliSecond; }
            set { _DamageIntervalInMilliSecond = value; }
        }
        /// <summary>
        /// The floats under tags 11, 12 and 19 use FixedSize, the only float encoding protobuf
        /// defines, and each takes 4 bytes.
        /// </summary>
        private float _DamageMultiplier;
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"DamageMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float DamageMultiplier
        {
            get { return _DamageMultiplier; }
            set { _DamageMultiplier = value; }
        }
        private float _AvoidDamageReduction;
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"AvoidDamageReduction", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float AvoidDamageReduction
        {
            get { return _AvoidDamageReduction; }
            set { _AvoidDamageReduction = value; }
        }
        /// <summary>
        /// An integer tuning value with no range enforced here; its scale is set by the data.
        /// </summary>
        private int _AvoidDifficulty;
        [ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"AvoidDifficulty", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int AvoidDifficulty
        {
            get { return _AvoidDifficulty; }
            set { _AvoidDifficulty = value; }
        }
        /// <summary>
        /// BreakPointNum and BreakDifficulty are plain ints with no check that they agree; for
        /// example, a difficulty with zero break points still loads.
        /// </summary>
        private int _BreakPointNum;
        [ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"BreakPointNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BreakPointNum
        {
            get { return _BreakPointNum; }
            set { _BreakPointNum = value; }
        }
        private int _BreakDifficulty;
        [ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"BreakDifficulty", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BreakDifficulty
        {
            get { return _BreakDifficulty; }
            set { _BreakDifficulty = value; }
        }
        /// <summary>
        /// With DataFormat.Default a bool goes out as a one-byte varint, 0 or 1; because the member
        /// is required, a false is still written.
        /// </summary>
        private bool _BreakShield;
        [ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"BreakShield", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool BreakShield
        {
            get { return _BreakShield; }
            set { _BreakShield = value; }
        }
        private bool _Dispel;
        [ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"Dispel", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool Dispel
        {
            get { return _Dispel; }
            set { _Dispel = value; }
        }
        /// <summary>
        /// FloatingShieldNum and FloatingShieldCapacity are independent, so a count of 0 with a
        /// non-zero capacity loads without complaint.
        /// </summary>
        private int _FloatingShieldNum;
        [ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"FloatingShieldNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int FloatingShieldNum
        {
            get { return _FloatingShieldNum; }
            set { _FloatingShieldNum = value; }
        }
        private float _FloatingShieldCapacity;
        [ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"FloatingShieldCapacity", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float FloatingShieldCapacity
        {
            get { return _FloatingShieldCapacity; }
            set { _FloatingShieldCapacity = value; }
        }
        /// <summary>
        /// One raw string that this class never splits, so malformed or empty entries pass through
        /// to whichever reader parses it.
        /// </summary>
        private string _DebuffList;
        [ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"DebuffList", DataFormat = ProtoBuf.DataFormat.Default)]
        public string DebuffList
        {
            get { return _DebuffList; }
            set { _DebuffList = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
