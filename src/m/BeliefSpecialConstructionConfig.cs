/*
 * Holds one row of a table that protobuf-net reads and writes: two integer keys and two text
 * fields, each bound to a fixed wire field number. The class only stores values and does no work
 * of its own. Fields in the data that it does not declare are kept in the extension object.
 */
namespace m
{
    /// <summary>
    /// One row of the preaching special structure table. Rows of one ConstructionType follow each other by ID, one per level.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"BeliefSpecialConstructionConfig")]
    public class BeliefSpecialConstructionConfig : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty parameterless constructor, so the serializer can create a row before it fills the
        /// members.
        /// </summary>
        public BeliefSpecialConstructionConfig() {
		}
		
        private int _ID;
        /// <summary>
        /// Field 1 is written as a plain varint. ID 7 becomes the key byte 8, from (1 &lt;&lt; 3) |
        /// 0, followed by the byte 7. A negative ID would take ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _ConstructionType;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ConstructionType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ConstructionType
        {
            get { return _ConstructionType; }
            set { _ConstructionType = value; }
        }
        private string _ConstructionName;
        /// <summary>
        /// Strings are written as UTF-8 with a length prefix. IsRequired makes protobuf-net write a
        /// member even when it holds its default value.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ConstructionName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ConstructionName
        {
            get { return _ConstructionName; }
            set { _ConstructionName = value; }
        }
        private string _ConstructionDescription;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ConstructionDescription", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ConstructionDescription
        {
            get { return _ConstructionDescription; }
            set { _ConstructionDescription = value; }
        }
        /// <summary>
        /// Holds fields from the data whose numbers this class does not declare, so they are
        /// written back unchanged. It is created only when asked for with createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
