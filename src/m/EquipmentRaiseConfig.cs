/*
 * Stores one equipment raise step for protobuf-net, with the same five fields and numbers as the
 * companion raise row: key, two integer counts, a double multiplier and a reborn count. The two
 * types share no base class. Their layouts stay the same only while both are edited together.
 */
namespace m
{
    /// <summary>
    /// One row of the equipment raise table: what raising to RaiseID costs.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentRaiseConfig")]
    public class EquipmentRaiseConfig : ProtoBuf.IExtensible
    {
        public EquipmentRaiseConfig() {
		}
		
        private int _RaiseID;
        /// <summary>
        /// RaiseID in field 1 is the key. RaiseID 0 is a legal value and is still written, because
        /// the member is required.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RaiseID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RaiseID
        {
            get { return _RaiseID; }
            set { _RaiseID = value; }
        }
        private int _CrackNumNeeded;
        /// <summary>
        /// CrackNumNeeded and RaiseStoneNum are varints. A count of 127 or less takes one byte; 150
        /// takes two.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CrackNumNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CrackNumNeeded
        {
            get { return _CrackNumNeeded; }
            set { _CrackNumNeeded = value; }
        }
        private int _RaiseStoneNum;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"RaiseStoneNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RaiseStoneNum
        {
            get { return _RaiseStoneNum; }
            set { _RaiseStoneNum = value; }
        }
        private double _AttributeMultiplier;
        /// <summary>
        /// Fixed eight-byte double in field 4, so a multiplier like 2.5 survives exactly.
        /// </summary>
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
