/*
 * Carries one survivor trial altar row as a protobuf-net contract with six required tags and no
 * behaviour; how its values are used is decided by the code that reads the row.
 */
namespace m
{
    /// <summary>
    /// One row of the survivor trial altar table: an altar granting the buff StatusID at BuffLevel for BuffDuration seconds.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SurvivorAltarConfig")]
    public class SurvivorAltarConfig : ProtoBuf.IExtensible
    {
        public SurvivorAltarConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _relatedPrefabName;
        /// <summary>
        /// relatedPrefabName keeps its lowercase spelling in both the property and the wire Name;
        /// only tag 3 matters to the binary data, so renaming the property would not break stored
        /// rows but changing the tag would.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"relatedPrefabName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string relatedPrefabName
        {
            get { return _relatedPrefabName; }
            set { _relatedPrefabName = value; }
        }
        private int _StatusID;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"StatusID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StatusID
        {
            get { return _StatusID; }
            set { _StatusID = value; }
        }
        private int _BuffLevel;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"BuffLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuffLevel
        {
            get { return _BuffLevel; }
            set { _BuffLevel = value; }
        }
        private int _BuffDuration;
        /// <summary>
        /// BuffDuration is written as a plain varint: 30 fits in one byte, 300 needs two.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"BuffDuration", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuffDuration
        {
            get { return _BuffDuration; }
            set { _BuffDuration = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
