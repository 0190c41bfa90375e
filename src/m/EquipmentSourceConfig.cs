/*
 * Carries one equipment source row for protobuf-net: an integer type key in field 1, followed by
 * three length-prefixed strings for name, icon and description.
 */
namespace m
{
    /// <summary>
    /// One row of the equipment source table: how equipment of type EquipmentTypeID is got, with its icon.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentSourceConfig")]
    public class EquipmentSourceConfig : ProtoBuf.IExtensible
    {
        public EquipmentSourceConfig() {
		}
		
        private int _EquipmentTypeID;
        /// <summary>
        /// EquipmentTypeID is the only integer and the row's key. This class makes no check tying
        /// it to any other table.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"EquipmentTypeID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int EquipmentTypeID
        {
            get { return _EquipmentTypeID; }
            set { _EquipmentTypeID = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _EquipmentIcon;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"EquipmentIcon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string EquipmentIcon
        {
            get { return _EquipmentIcon; }
            set { _EquipmentIcon = value; }
        }
        private string _Description;
        /// <summary>
        /// Strings are stored as UTF-8 with a varint length before them. For example, a
        /// five-character ASCII text takes one length byte plus five.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Description", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Keeps undeclared wire fields so they survive when the row is written back.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
