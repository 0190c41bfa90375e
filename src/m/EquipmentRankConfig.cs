/*
 * Serializes one equipment rank row with protobuf-net: rank key, rarity colour key, suffix text, a
 * double multiplier and a reborn count, in fields 1 to 5. The first four fields match the
 * companion rank row. Here, though, NeedPlayerRebornTimes takes field 5, where the companion row
 * puts a rune slot, so data of one type does not read correctly as the other.
 */
namespace m
{
    /// <summary>
    /// One row of the equipment rank table.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentRankConfig")]
    public class EquipmentRankConfig : ProtoBuf.IExtensible
    {
        public EquipmentRankConfig() {
		}
		
        private int _RankID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RankID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RankID
        {
            get { return _RankID; }
            set { _RankID = value; }
        }
        private int _RarityColorID;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RarityColorID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RarityColorID
        {
            get { return _RarityColorID; }
            set { _RarityColorID = value; }
        }
        private string _Suffix;
        /// <summary>
        /// Suffix is matched by field 3, not by name. The capital S, against the companion row's
        /// lower-case suffix, does not affect stored data.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Suffix", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Suffix
        {
            get { return _Suffix; }
            set { _Suffix = value; }
        }
        private double _AttributeMultiplier;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AttributeMultiplier", DataFormat = ProtoBuf.DataFormat.Default)]
        public double AttributeMultiplier
        {
            get { return _AttributeMultiplier; }
            set { _AttributeMultiplier = value; }
        }
        private int _NeedPlayerRebornTimes;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"NeedPlayerRebornTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int NeedPlayerRebornTimes
        {
            get { return _NeedPlayerRebornTimes; }
            set { _NeedPlayerRebornTimes = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
