/*
 * Describes one purchasable pack as a protobuf-net contract: an int ID, price and amount gained,
 * plus four text fields for the name, two descriptions and the badge. The class only carries both
 * descriptions; nothing here picks which one is shown.
 */
namespace m
{
    /// <summary>
    /// One row of the recharge table: a diamond pack on sale. Mark is a badge text such as "最热", empty for none.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RechargeConfig")]
    public class RechargeConfig : ProtoBuf.IExtensible
    {
        public RechargeConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Price;
        /// <summary>
        /// Price is an int whose unit the code does not state. It is stored and sent as a varint,
        /// so 30 takes one byte and 648 takes two.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Price", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private int _GetCryStal;
        /// <summary>
        /// GetCryStal keeps this exact spelling both as the property and as the contract Name. The
        /// binary data uses only tag 4, so a rename would change the schema name but not the
        /// encoded bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"GetCryStal", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int GetCryStal
        {
            get { return _GetCryStal; }
            set { _GetCryStal = value; }
        }
        private string _Description;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Description", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private string _DescriptionForFirstCharge;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"DescriptionForFirstCharge", DataFormat = ProtoBuf.DataFormat.Default)]
        public string DescriptionForFirstCharge
        {
            get { return _DescriptionForFirstCharge; }
            set { _DescriptionForFirstCharge = value; }
        }
        private string _Mark;
        /// <summary>
        /// An empty Mark is still sent, as a length prefix of 0, and reads back as an empty string
        /// rather than null.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"Mark", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Mark
        {
            get { return _Mark; }
            set { _Mark = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
