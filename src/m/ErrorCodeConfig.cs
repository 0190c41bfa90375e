/*
 * Maps an integer code to its text as a protobuf-net row: tag 1 carries the code as a varint and
 * tag 2 the text as a length-prefixed UTF-8 string.
 */
namespace m
{
    /// <summary>
    /// One row of the error code table: the text shown for a server error code.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ErrorCodeConfig")]
    public class ErrorCodeConfig : ProtoBuf.IExtensible
    {
        public ErrorCodeConfig() {
		}
		
        private int _ErrorCode;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative code still reads back but takes ten
        /// bytes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private string _ErrorString;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ErrorString", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ErrorString
        {
            get { return _ErrorString; }
            set { _ErrorString = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
