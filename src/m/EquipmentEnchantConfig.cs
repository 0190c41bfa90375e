/*
 * Maps one enchant type, an integer key in field 1, to an icon string and a description string in
 * fields 2 and 3 for protobuf-net.
 */
namespace m
{
    /// <summary>
    /// One row of the enchant table: the icon and text of one enchant type.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentEnchantConfig")]
    public class EquipmentEnchantConfig : ProtoBuf.IExtensible
    {
        public EquipmentEnchantConfig() {
		}
		
        private int _EnchantType;
        /// <summary>
        /// EnchantType is the row's key. This class does not forbid two rows from sharing it.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"EnchantType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int EnchantType
        {
            get { return _EnchantType; }
            set { _EnchantType = value; }
        }
        private string _Icon;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Icon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Description;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Description", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Stores fields found in the data with numbers other than 1 to 3, so writing the row back
        /// keeps them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
