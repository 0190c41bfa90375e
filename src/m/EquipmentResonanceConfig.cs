/*
 * Stores one resonance row for protobuf-net: three integer fields for level, required count and
 * required rank, plus a double percentage bonus in field 4.
 */
namespace m
{
    /// <summary>
    /// One row of the equipment resonance table: level ResonanceLevel needs EquipmentNumNeeded equipment at rank RankNeeded.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentResonanceConfig")]
    public class EquipmentResonanceConfig : ProtoBuf.IExtensible
    {
        public EquipmentResonanceConfig() {
		}
		
        private int _ResonanceLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ResonanceLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ResonanceLevel
        {
            get { return _ResonanceLevel; }
            set { _ResonanceLevel = value; }
        }
        private int _EquipmentNumNeeded;
        /// <summary>
        /// EquipmentNumNeeded and RankNeeded are plain ints. Nothing here checks that a higher
        /// ResonanceLevel needs more or better equipment.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"EquipmentNumNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int EquipmentNumNeeded
        {
            get { return _EquipmentNumNeeded; }
            set { _EquipmentNumNeeded = value; }
        }
        private int _RankNeeded;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"RankNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RankNeeded
        {
            get { return _RankNeeded; }
            set { _RankNeeded = value; }
        }
        private double _AttributePercentageUp;
        /// <summary>
        /// Stored as an eight-byte double. A bonus of 12.5 stays exact, while values like 0.1 are
        /// held to double precision. This class does not fix whether the value is a fraction or a
        /// whole percent.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AttributePercentageUp", DataFormat = ProtoBuf.DataFormat.Default)]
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
