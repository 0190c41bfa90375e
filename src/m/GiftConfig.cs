/*
 * Describes what one gift item holds as a protobuf-net row keyed by ID, with a count and a content
 * string.
 */
namespace m
{
    /// <summary>
    /// One row of the gift table: what a gift item holds. ContentNum -1 marks a gift whose content the player picks from GiftContentString.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GiftConfig")]
    public class GiftConfig : ProtoBuf.IExtensible
    {
        public GiftConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// TwosComplement encodes the -1 marker as a ten-byte varint. Switching to a zigzag or
        /// unsigned format would make existing data read back as a different number.
        /// </summary>
        private int _ContentNum;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ContentNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ContentNum
        {
            get { return _ContentNum; }
            set { _ContentNum = value; }
        }
        /// <summary>
        /// IsRequired writes the string even when it is empty, so counted and picked gifts both
        /// carry tag 3.
        /// </summary>
        private string _GiftContentString;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GiftContentString", DataFormat = ProtoBuf.DataFormat.Default)]
        public string GiftContentString
        {
            get { return _GiftContentString; }
            set { _GiftContentString = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
