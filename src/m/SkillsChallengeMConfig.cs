/*
 * Describes one skill challenge monster as a protobuf-net contract: an int ID, a display name, a
 * prefab name, two double multipliers and an int delay. Every value is plain data with no logic.
 * Setters accept any number, so a multiplier of 0 or a negative delay is stored unchanged.
 */
namespace m
{
    /// <summary>
    /// One row of the skill challenge monster table. BeforeAttackTime is in milliseconds.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SkillsChallengeMConfig")]
    public class SkillsChallengeMConfig : ProtoBuf.IExtensible
    {
        public SkillsChallengeMConfig() {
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
        private string _relatedPrefabName;
        /// <summary>
        /// relatedPrefabName keeps its lower-case first letter both as the property and as the
        /// contract Name. The binary data uses only tag 3, so the casing matters only to code and
        /// to the generated schema.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"relatedPrefabName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string relatedPrefabName
        {
            get { return _relatedPrefabName; }
            set { _relatedPrefabName = value; }
        }
        private double _HPMultiplier;
        /// <summary>
        /// HPMultiplier and DamageMultiplier are doubles that take eight bytes each, whatever their
        /// value.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"HPMultiplier", DataFormat = ProtoBuf.DataFormat.Default)]
        public double HPMultiplier
        {
            get { return _HPMultiplier; }
            set { _HPMultiplier = value; }
        }
        private double _DamageMultiplier;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"DamageMultiplier", DataFormat = ProtoBuf.DataFormat.Default)]
        public double DamageMultiplier
        {
            get { return _DamageMultiplier; }
            set { _DamageMultiplier = value; }
        }
        private int _BeforeAttackTime;
        /// <summary>
        /// BeforeAttackTime is in milliseconds, so 1500 means 1.5 seconds, and as a varint 1500
        /// takes two bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"BeforeAttackTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BeforeAttackTime
        {
            get { return _BeforeAttackTime; }
            set { _BeforeAttackTime = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
