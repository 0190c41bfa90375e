/*
 * Stores one realm tier row as a protobuf-net contract: the tier key, its display name, a float
 * attribute value, a star count and three int thresholds. Nothing here checks that a higher
 * RealmLevel needs more than a lower one, so that ordering rests entirely on the table data.
 */
namespace m
{
    /// <summary>
    /// One row of the realm table: reaching RealmLevel needs RuleNumNeeded rules at level RuleLevelNeeded and PlayerRebornTimesNeeded reborns.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RealmConfig")]
    public class RealmConfig : ProtoBuf.IExtensible
    {
        public RealmConfig() {
		}
		
        private int _RealmLevel;
        /// <summary>
        /// RealmLevel at tag 1 is the key. With TwosComplement, tier 3 is the two bytes 0x08 0x03
        /// on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RealmLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RealmLevel
        {
            get { return _RealmLevel; }
            set { _RealmLevel = value; }
        }
        private string _RealmName;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RealmName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string RealmName
        {
            get { return _RealmName; }
            set { _RealmName = value; }
        }
        private float _AttributeValue;
        /// <summary>
        /// AttributeValue is a four-byte float, not a double, so a value such as 0.1 reads back as
        /// the nearest float, slightly above 0.1.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"AttributeValue", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float AttributeValue
        {
            get { return _AttributeValue; }
            set { _AttributeValue = value; }
        }
        private int _StarNum;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"StarNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StarNum
        {
            get { return _StarNum; }
            set { _StarNum = value; }
        }
        /// <summary>
        /// Tags 5 to 7 are the thresholds. IsRequired writes them even when they are 0, so a tier
        /// that needs no reborns still sends PlayerRebornTimesNeeded as 0 instead of leaving it
        /// out.
        /// </summary>
        private int _RuleNumNeeded;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"RuleNumNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuleNumNeeded
        {
            get { return _RuleNumNeeded; }
            set { _RuleNumNeeded = value; }
        }
        private int _RuleLevelNeeded;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"RuleLevelNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuleLevelNeeded
        {
            get { return _RuleLevelNeeded; }
            set { _RuleLevelNeeded = value; }
        }
        private int _PlayerRebornTimesNeeded;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"PlayerRebornTimesNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PlayerRebornTimesNeeded
        {
            get { return _PlayerRebornTimesNeeded; }
            set { _PlayerRebornTimesNeeded = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
