/*
 * Maps a talent level to the points needed to level up from it, as a two-tag protobuf-net contract
 * with no logic; both values are always written, so even a level 0 row is encoded in full.
 */
namespace m
{
    /// <summary>
    /// One row of the talent level table: the talent points that levelling a talent up from TalentLevel costs.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"TalentLevelConfig")]
    public class TalentLevelConfig : ProtoBuf.IExtensible
    {
        public TalentLevelConfig() {
		}
		
        private int _TalentLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"TalentLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TalentLevel
        {
            get { return _TalentLevel; }
            set { _TalentLevel = value; }
        }
        private int _TalentLevelUpNeedCount;
        /// <summary>
        /// With a level of 3 and a count of 20, a row encodes in four bytes: one key byte and one
        /// varint byte for each of the two fields.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TalentLevelUpNeedCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TalentLevelUpNeedCount
        {
            get { return _TalentLevelUpNeedCount; }
            set { _TalentLevelUpNeedCount = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
