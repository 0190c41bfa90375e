/*
 * Stores one rule level row as a protobuf-net contract: an int level key, a float effect and an
 * int realm level gate.
 */
namespace m
{
    /// <summary>
    /// One row of the rule level table: the effect of a rule at Level and the realm level needed to reach it.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RuleLevelConfig")]
    public class RuleLevelConfig : ProtoBuf.IExtensible
    {
        public RuleLevelConfig() {
		}
		
        private int _Level;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private float _EffectValue;
        /// <summary>
        /// EffectValue is a FixedSize float, four bytes on the wire, so 0.05 comes back as the
        /// nearest float rather than exactly 0.05.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"EffectValue", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float EffectValue
        {
            get { return _EffectValue; }
            set { _EffectValue = value; }
        }
        private int _UpgradeNeedRealmLevel;
        /// <summary>
        /// The gate is a plain int with no check here. A value of 0 is still sent, because
        /// IsRequired writes default values.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"UpgradeNeedRealmLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int UpgradeNeedRealmLevel
        {
            get { return _UpgradeNeedRealmLevel; }
            set { _UpgradeNeedRealmLevel = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
