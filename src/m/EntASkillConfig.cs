/*
 * Holds one record of skill settings as a protobuf-net message. Each public property wraps a
 * private field and is bound to a fixed tag, twenty-three in all, so serializing an instance
 * writes those tags and deserializing fills them back through the properties. The class has no
 * logic of its own: callers read and write the properties in any order, and nothing checks ranges
 * or consistency between fields. The only state beyond the backing fields is the extension object,
 * which keeps fields this class does not declare.
 */
namespace m
{
    /// <summary>
    /// ProtoContract gives the message its schema name. System.Serializable lets runtime
    /// serializers that work on fields rather than properties also handle the private backing
    /// fields.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EntASkillConfig")]
    public class EntASkillConfig : ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor before it assigns
        /// members, so giving it parameters or removing it breaks deserialization; every field
        /// starts at its type default of zero, false or null.
        /// </summary>
        public EntASkillConfig() {
		}
		
        private int _ID;
        /// <summary>
        /// The tag number, not the property name, identifies the value on the wire. Renaming a
        /// property is harmless, but changing a tag makes previously written data land in the wrong
        /// member. IsRequired makes protobuf-net write the value even when it equals the default,
        /// such as an ID of 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _SkillName;
        /// <summary>
        /// Strings are written length-prefixed as UTF-8, so the cost of SkillName is its byte count
        /// plus a short length prefix and key.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"SkillName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SkillName
        {
            get { return _SkillName; }
            set { _SkillName = value; }
        }
        private string _SkillIcon;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"SkillIcon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SkillIcon
        {
            get { return _SkillIcon; }
            set { _SkillIcon = value; }
        }
        private int _Rank;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private string _SkillDescription;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"SkillDescription", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SkillDescription
        {
            get { return _SkillDescription; }
            set { _SkillDescription = value; }
        }
        /// <summary>
        /// A second description text kept beside SkillDescription; nothing in this class derives
        /// one from the other, so whoever fills the record must set both and keep them in step.
        /// </summary>
        private string _SkillDescriptionWithOutBBCode;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"SkillDescriptionWithOutBBCode", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SkillDescriptionWithOutBBCode
        {
            get { return _SkillDescriptionWithOutBBCode; }
            set { _SkillDescriptionWithOutBBCode = value; }
        }
        /// <summary>
        /// The name marks this value in seconds, while TimePauseInMilliSecond,
        /// ShieldTimeInMilliSecond and FastCoolDownTimeInMilliSecond are marked in milliseconds.
        /// Nothing here converts between them, so each reader has to apply the unit named on the
        /// property it uses.
        /// </summary>
        private int _PVECoolDownTimeInSecound;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"PVECoolDownTimeInSecound", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PVECoolDownTimeInSecound
        {
            get { return _PVECoolDownTimeInSecound; }
            set { _PVECoolDownTimeInSecound = value; }
        }
        /// <summary>
        /// TwosComplement writes a plain varint: 0 to 127 fits in one byte and 300 takes two. Any
        /// negative value takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        private int _MaxChargeTimes;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"MaxChargeTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int MaxChargeTimes
        {
            get { return _MaxChargeTimes; }
            set { _MaxChargeTimes = value; }
        }
        private int _TimePauseInMilliSecond;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"TimePauseInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TimePauseInMilliSecond
        {
            get { return _TimePauseInMilliSecond; }
            set { _TimePauseInMilliSecond = value; }
        }
        /// <summary>
        /// A bool with the Default format is written as a varint 0 or 1, so false still produces a
        /// key and one byte because the member is required.
        /// </summary>
        private bool _BreakEnemySkill;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"BreakEnemySkill", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool BreakEnemySkill
        {
            get { return _BreakEnemySkill; }
            set { _BreakEnemySkill = value; }
        }
        private float _StunTime;
        /// <summary>
        /// FixedSize stores the float as four raw bytes, so a StunTime of 0.5 costs the same as
        /// 1000.25, and precision is that of a single float.
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"StunTime", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float StunTime
        {
            get { return _StunTime; }
            set { _StunTime = value; }
        }
        private float _SacrificeMultiplier;
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"SacrificeMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float SacrificeMultiplier
        {
            get { return _SacrificeMultiplier; }
            set { _SacrificeMultiplier = value; }
        }
        private int _GravityTypeDMGPercentage;
        [ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"GravityTypeDMGPercentage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int GravityTypeDMGPercentage
        {
            get { return _GravityTypeDMGPercentage; }
            set { _GravityTypeDMGPercentage = value; }
        }
        private float _DamageMultiplier;
        [ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"DamageMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float DamageMultiplier
        {
            get { return _DamageMultiplier; }
            set { _DamageMultiplier = value; }
        }
        private int _DamageBaseOn;
        [ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"DamageBaseOn", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int DamageBaseOn
        {
            get { return _DamageBaseOn; }
            set { _DamageBaseOn = value; }
        }
        private float _ShieldMultiplier;
        [ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"ShieldMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float ShieldMultiplier
        {
            get { return _ShieldMultiplier; }
            set { _ShieldMultiplier = value; }
        }
        private int _ShieldBaseOn;
        [ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"ShieldBaseOn", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ShieldBaseOn
        {
            get { return _ShieldBaseOn; }
            set { _ShieldBaseOn = value; }
        }
        private int _ShieldTimeInMilliSecond;
        [ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"ShieldTimeInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ShieldTimeInMilliSecond
        {
            get { return _ShieldTimeInMilliSecond; }
            set { _ShieldTimeInMilliSecond = value; }
        }
        private string _SelfBuff;
        [ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"SelfBuff", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SelfBuff
        {
            get { return _SelfBuff; }
            set { _SelfBuff = value; }
        }
        private string _EnemyDebuff;
        [ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"EnemyDebuff", DataFormat = ProtoBuf.DataFormat.Default)]
        public string EnemyDebuff
        {
            get { return _EnemyDebuff; }
            set { _EnemyDebuff = value; }
        }
        private int _FastCoolDownTimeInMilliSecond;
        [ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"FastCoolDownTimeInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int FastCoolDownTimeInMilliSecond
        {
            get { return _FastCoolDownTimeInMilliSecond; }
            set { _FastCoolDownTimeInMilliSecond = value; }
        }
        private int _FastCoolDownTarget;
        [ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"FastCoolDownTarget", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int FastCoolDownTarget
        {
            get { return _FastCoolDownTarget; }
            set { _FastCoolDownTarget = value; }
        }
        private bool _Dispel;
        [ProtoBuf.ProtoMember(23, IsRequired = true, Name = @"Dispel", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool Dispel
        {
            get { return _Dispel; }
            set { _Dispel = value; }
        }
        /// <summary>
        /// Keeps fields read from data whose tags this class does not declare, so they are written
        /// back out on the next serialization instead of being dropped. The explicit interface
        /// method below creates it lazily only when createIfMissing is true; otherwise it can
        /// return null.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
