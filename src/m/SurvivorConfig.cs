/*
 * Maps a survivor trial wave to its boss id as a two-tag protobuf-net contract; because both
 * members are required, the serializer writes them even when they are 0, so a wave 0 or boss 0
 * still appears in the encoded row.
 */
namespace m
{
    /// <summary>
    /// One row of the survivor trial table: the boss of wave Wave.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SurvivorConfig")]
    public class SurvivorConfig : ProtoBuf.IExtensible
    {
        public SurvivorConfig() {
		}
		
        private int _Wave;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Wave", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Wave
        {
            get { return _Wave; }
            set { _Wave = value; }
        }
        private int _BossID;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"BossID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BossID
        {
            get { return _BossID; }
            set { _BossID = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
