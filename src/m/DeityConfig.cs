/*
 * Carries one deity row through protobuf-net: an integer ID in field 1, plus two strings for name
 * and icon in fields 2 and 3.
 */
namespace m
{
    /// <summary>
    /// One row of the deity table.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"DeityConfig")]
    public class DeityConfig : ProtoBuf.IExtensible
    {
        public DeityConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _DeityName;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"DeityName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string DeityName
        {
            get { return _DeityName; }
            set { _DeityName = value; }
        }
        private string _DeityIcon;
        /// <summary>
        /// DeityIcon is a plain string stored with a length prefix. This class places no check on
        /// its content.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"DeityIcon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string DeityIcon
        {
            get { return _DeityIcon; }
            set { _DeityIcon = value; }
        }
        /// <summary>
        /// Created on demand to keep any undeclared fields read from the data, so they survive a
        /// round trip.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
