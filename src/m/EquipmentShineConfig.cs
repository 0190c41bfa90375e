/*
 * Serializes one equipment shine row with protobuf-net: integer level and total aptitude in fields
 * 1 and 2, and a double bonus in field 3. The layout matches the companion shine row, though the
 * two types are separate.
 */
namespace m
{
    /// <summary>
    /// One row of the equipment shine table: the bonus reached at a total aptitude.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentShineConfig")]
    public class EquipmentShineConfig : ProtoBuf.IExtensible
    {
        public EquipmentShineConfig() {
		}
		
        private int _ShinningLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ShinningLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ShinningLevel
        {
            get { return _ShinningLevel; }
            set { _ShinningLevel = value; }
        }
        private int _TotalApptitude;
        /// <summary>
        /// TotalApptitude keeps its spelling as it stands. A zero or negative threshold is stored
        /// without complaint.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TotalApptitude", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TotalApptitude
        {
            get { return _TotalApptitude; }
            set { _TotalApptitude = value; }
        }
        private double _AttributeValueUp;
        /// <summary>
        /// Eight-byte double, so a value like 0.25 round-trips exactly.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"AttributeValueUp", DataFormat = ProtoBuf.DataFormat.Default)]
        public double AttributeValueUp
        {
            get { return _AttributeValueUp; }
            set { _AttributeValueUp = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
