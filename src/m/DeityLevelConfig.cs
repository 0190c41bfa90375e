/*
 * Maps one deity slot table row for protobuf: field 1 is the slot Index and field 2 its reroll
 * cost, both required, so both are written even when 0.
 */
namespace m
{
    /// <summary>
    /// One row of the deity slot table: the belief points that rerolling the deity of slot Index costs.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"DeityLevelConfig")]
    public class DeityLevelConfig : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Protobuf-net builds each row through this parameterless constructor before filling its
        /// fields.
        /// </summary>
        public DeityLevelConfig() {
		}
		
        private int _Index;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        private int _DeityCost;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"DeityCost", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int DeityCost
        {
            get { return _DeityCost; }
            set { _DeityCost = value; }
        }
        /// <summary>
        /// Keeps the message's fields that this class has no property for, so they survive a read
        /// and rewrite.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
