/*
 * Carries one node of a soul fixing table as a protobuf-net row under tags 1 to 6: an ID, an
 * attribute selector, a flat value, a percentage, a crack cost and a reward text. The class
 * applies no rule between these values; it only stores and carries them.
 */
namespace m
{
    /// <summary>
    /// One row of the soul fixing table: node ID, what lighting it adds (a flat AttributeValue and/or an AttributePercent on AttributeType), what it costs, and the special reward text shown for it.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"FixSoulConfig")]
    public class FixSoulConfig : ProtoBuf.IExtensible
    {
        public FixSoulConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// An integer selector for the attribute; this class does not say what each number stands
        /// for.
        /// </summary>
        private int _AttributeType;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AttributeType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int AttributeType
        {
            get { return _AttributeType; }
            set { _AttributeType = value; }
        }
        private double _AttributeValue;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"AttributeValue", DataFormat = ProtoBuf.DataFormat.Default)]
        public double AttributeValue
        {
            get { return _AttributeValue; }
            set { _AttributeValue = value; }
        }
        /// <summary>
        /// A float sent as fixed 32 bits, while AttributeValue beside it is a double, so the
        /// percentage keeps only about seven significant digits.
        /// </summary>
        private float _AttributePercent;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AttributePercent", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float AttributePercent
        {
            get { return _AttributePercent; }
            set { _AttributePercent = value; }
        }
        /// <summary>
        /// IsRequired makes protobuf-net write this value even when it is 0, so a zero cost still
        /// appears on the wire.
        /// </summary>
        private int _ConsumeCrack;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"ConsumeCrack", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ConsumeCrack
        {
            get { return _ConsumeCrack; }
            set { _ConsumeCrack = value; }
        }
        private string _SpecialReward;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"SpecialReward", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SpecialReward
        {
            get { return _SpecialReward; }
            set { _SpecialReward = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
