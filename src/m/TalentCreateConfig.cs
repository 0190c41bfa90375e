/*
 * Gives, for a count of owned talents, the amount needed to create one more, as a two-tag
 * protobuf-net contract; finding the row for a given count is left to the code that loads the
 * table.
 */
namespace m
{
    /// <summary>
    /// One row of the talent creation table: what creating a new talent costs when TalentCount talents are owned.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"TalentCreateConfig")]
    public class TalentCreateConfig : ProtoBuf.IExtensible
    {
        public TalentCreateConfig() {
		}
		
        private int _TalentCount;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"TalentCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TalentCount
        {
            get { return _TalentCount; }
            set { _TalentCount = value; }
        }
        private int _CreateNeTalentNeedCount;
        /// <summary>
        /// CreateNeTalentNeedCount is used as it stands; tag 2 carries it as a varint, so a value
        /// of 200 takes two bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CreateNeTalentNeedCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CreateNeTalentNeedCount
        {
            get { return _CreateNeTalentNeedCount; }
            set { _CreateNeTalentNeedCount = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
