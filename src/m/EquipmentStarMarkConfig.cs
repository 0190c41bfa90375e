/*
 * Holds one deserialized row of a star mark table as a protobuf-net contract. Each private field
 * backs a property, and its ProtoMember tag fixes where that property sits on the wire. The
 * library builds the row through the parameterless constructor and then sets properties as their
 * tags arrive. Any tags the class does not declare are kept in the extension object.
 */
namespace m
{
    /// <summary>
    /// One row of the equipment star mark table: level StarMarkLevel needs TotalStarNeeded stars over all equipment.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentStarMarkConfig")]
    public class EquipmentStarMarkConfig : ProtoBuf.IExtensible
    {
        public EquipmentStarMarkConfig() {
		}
		
        private int _StarMarkLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"StarMarkLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StarMarkLevel
        {
            get { return _StarMarkLevel; }
            set { _StarMarkLevel = value; }
        }
        private int _TotalStarNeeded;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TotalStarNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TotalStarNeeded
        {
            get { return _TotalStarNeeded; }
            set { _TotalStarNeeded = value; }
        }
        private double _AttributePercentageUp;
        /// <summary>
        /// DataFormat.Default for a double means a fixed 8-byte field on the wire, unlike the
        /// varint ints above.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"AttributePercentageUp", DataFormat = ProtoBuf.DataFormat.Default)]
        public double AttributePercentageUp
        {
            get { return _AttributePercentageUp; }
            set { _AttributePercentageUp = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
