/*
 * Holds one level-to-cost pair for protobuf-net: the integer Level in field 1 and its gold cost as
 * a double in field 2.
 */
namespace m
{
    /// <summary>
    /// One row of the equipment level table: the gold that levelling up from Level costs.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentLevelConfig")]
    public class EquipmentLevelConfig : ProtoBuf.IExtensible
    {
        public EquipmentLevelConfig() {
		}
		
        private int _Level;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private double _GoldCost;
        /// <summary>
        /// A double, not an int, so costs beyond int range fit. For example, 3e12 is stored as an
        /// eight-byte fixed value and is exact while under 2^53.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GoldCost", DataFormat = ProtoBuf.DataFormat.Default)]
        public double GoldCost
        {
            get { return _GoldCost; }
            set { _GoldCost = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
