/*
 * Holds one loading tip as an id and its text in a protobuf-net contract; the text travels as a
 * length-prefixed UTF-8 string under tag 2, and fields under tags the class does not declare are
 * kept in extensionObject rather than dropped.
 */
namespace m
{
    /// <summary>
    /// One row of the loading tips table.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"TipsConfig")]
    public class TipsConfig : ProtoBuf.IExtensible
    {
        public TipsConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _TipsString;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TipsString", DataFormat = ProtoBuf.DataFormat.Default)]
        public string TipsString
        {
            get { return _TipsString; }
            set { _TipsString = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
