/*
 * Stores one companion resonance tier as a protobuf-net contract: an int level key, two int
 * requirements and a double bonus. The two requirements are kept as separate setters, with no link
 * or check between them.
 */
namespace m
{
    /// <summary>
    /// One row of the companion resonance table: level ResonanceLevel needs RetinueNumNeeded companions at rank RankNeeded.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RetinueResonanceConfig")]
    public class RetinueResonanceConfig : ProtoBuf.IExtensible
    {
        public RetinueResonanceConfig() {
		}
		
        private int _ResonanceLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ResonanceLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ResonanceLevel
        {
            get { return _ResonanceLevel; }
            set { _ResonanceLevel = value; }
        }
        private int _RetinueNumNeeded;
        /// <summary>
        /// Tags 2 and 3 are independent ints. A row with RetinueNumNeeded 0 is accepted as it is
        /// and still sent, because IsRequired writes default values.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RetinueNumNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RetinueNumNeeded
        {
            get { return _RetinueNumNeeded; }
            set { _RetinueNumNeeded = value; }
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
        /// AttributePercentageUp is a double whose scale, for example whether 5 means 5 percent or
        /// 0.05, is set only by the table data.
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
