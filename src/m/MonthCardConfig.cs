/*
 * Holds an ID, a display name and a price for one month card as a protobuf-net row.
 */
namespace m
{
    /// <summary>
    /// One row of the month card table.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MonthCardConfig")]
    public class MonthCardConfig : ProtoBuf.IExtensible
    {
        public MonthCardConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// The attribute's Name parameter only labels the member in schema output; the wire
        /// identifies it by tag 2 alone.
        /// </summary>
        private string _Name;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// A 32-bit float written as fixed 4 bytes; it holds a decimal price such as 4.99 only to
        /// about seven significant digits.
        /// </summary>
        private float _Price;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Price", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
