/*
 * Holds one row of name parts as a protobuf-net row under tags 1 to 4: a family name, a male given
 * name and a female given name.
 */
namespace m
{
    /// <summary>
    /// One row of the random name table. Any column may be empty; GetMasterName picks a family name and a given name of the wanted sex.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"NameConfig")]
    public class NameConfig : ProtoBuf.IExtensible
    {
        public NameConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// IsRequired makes protobuf-net write each name string even when it is empty, so every row
        /// carries all four tags.
        /// </summary>
        private string _FamilyName;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"FamilyName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string FamilyName
        {
            get { return _FamilyName; }
            set { _FamilyName = value; }
        }
        /// <summary>
        /// The three name columns are independent, so a single row can supply a family name while
        /// its given-name columns are empty.
        /// </summary>
        private string _MaleName;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"MaleName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string MaleName
        {
            get { return _MaleName; }
            set { _MaleName = value; }
        }
        private string _FemaleName;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"FemaleName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string FemaleName
        {
            get { return _FemaleName; }
            set { _FemaleName = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
