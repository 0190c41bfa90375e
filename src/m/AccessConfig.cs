/*
 * Holds one config row read through protobuf-net: an int ID and a string AccessString, both
 * required and so always written.
 */
namespace m
{
    /// <summary>
    /// One row of the item access table: where an item can be got, as text.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"AccessConfig")]
    public class AccessConfig : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declared explicitly so a parameterless constructor stays available to the serializer
        /// even if a constructor with parameters is added.
        /// </summary>
        public AccessConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Has no initializer, so a row built in code holds null here until it is set.
        /// </summary>
        private string _AccessString;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AccessString", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AccessString
        {
            get { return _AccessString; }
            set { _AccessString = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
