/*
 * Holds one experience table row as a protobuf-net message of three required tagged members (an
 * int key, a double and an int cost) plus an extension store for unrecognised fields. Instances
 * are built through the parameterless constructor and filled through the properties on
 * deserialization.
 */
namespace m
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EntourageExpConfig")]
    public class EntourageExpConfig : ProtoBuf.IExtensible
    {
        public EntourageExpConfig() {
		}
		
        private int _ExpID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ExpID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ExpID
        {
            get { return _ExpID; }
            set { _ExpID = value; }
        }
        private double _ExpBase;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ExpBase", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public double ExpBase
        {
            get { return _ExpBase; }
            set { _ExpBase = value; }
        }
        private int _ExpBookCost;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ExpBookCost", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ExpBookCost
        {
            get { return _ExpBookCost; }
            set { _ExpBookCost = value; }
        }
        /// <summary>
        /// Unknown tags read from data are kept here, so they are written again if this row is
        /// serialized back out.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
