/*
 * Pairs a level number with the experience it needs, serialized by protobuf-net under tags 1 and
 * 2.
 */
namespace m
{
    /// <summary>
    /// One row of the player level table: the experience that levelling up from Level needs.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ExpConfig")]
    public class ExpConfig : ProtoBuf.IExtensible
    {
        public ExpConfig() {
		}
		
        private int _Level;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// A double holds amounts beyond int's range of about 2.1 billion, though it is exact only
        /// up to 2^53. On the wire it is a fixed 8-byte field.
        /// </summary>
        private double _ExpNeeded;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ExpNeeded", DataFormat = ProtoBuf.DataFormat.Default)]
        public double ExpNeeded
        {
            get { return _ExpNeeded; }
            set { _ExpNeeded = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
