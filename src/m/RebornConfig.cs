/*
 * Stores one reborn step row as a protobuf-net contract: the step count as key, a stone cost, a
 * double multiplier, talent points and a packed unlock string. The unlock string is held raw.
 * Splitting it on ';' and '|' is left to callers, and no member checks its shape.
 */
namespace m
{
    /// <summary>
    /// One row of the reborn table. UnlockFunctionInfo lists what reaching RebornTimes unlocks, as "name|icon|description|functionVersionNeeded" entries joined by ';'.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RebornConfig")]
    public class RebornConfig : ProtoBuf.IExtensible
    {
        public RebornConfig() {
		}
		
        private int _RebornTimes;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RebornTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RebornTimes
        {
            get { return _RebornTimes; }
            set { _RebornTimes = value; }
        }
        /// <summary>
        /// The setter takes any int, so a negative stone cost would be stored and, under
        /// TwosComplement, sent as a ten-byte varint.
        /// </summary>
        private int _NeedRebornStoneNum;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"NeedRebornStoneNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int NeedRebornStoneNum
        {
            get { return _NeedRebornStoneNum; }
            set { _NeedRebornStoneNum = value; }
        }
        private double _AttributeMultiplier;
        /// <summary>
        /// AttributeMultiplier is a double in eight fixed bytes, so a value like 1.2 keeps full
        /// double precision through a round trip.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"AttributeMultiplier", DataFormat = ProtoBuf.DataFormat.Default)]
        public double AttributeMultiplier
        {
            get { return _AttributeMultiplier; }
            set { _AttributeMultiplier = value; }
        }
        private int _TalentPt;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"TalentPt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TalentPt
        {
            get { return _TalentPt; }
            set { _TalentPt = value; }
        }
        private string _UnlockFunctionInfo;
        /// <summary>
        /// Strings go on the wire as UTF-8 with a length prefix, so text in CJK scripts costs three
        /// bytes per character.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"UnlockFunctionInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public string UnlockFunctionInfo
        {
            get { return _UnlockFunctionInfo; }
            set { _UnlockFunctionInfo = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
