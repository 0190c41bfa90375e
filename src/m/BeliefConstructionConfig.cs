/*
 * Holds one config row as a protobuf-net message of three required fields: an int ID and two
 * strings, StructureName and StructureDescription.
 */
namespace m
{
    /// <summary>
    /// One row of the preaching structure table: a structure level, its name and description.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"BeliefConstructionConfig")]
    public class BeliefConstructionConfig : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor kept explicit for protobuf-net to create rows with.
        /// </summary>
        public BeliefConstructionConfig() {
		}
		
        /// <summary>
        /// Required field 1, written even when 0.
        /// </summary>
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Both strings lack initializers, so they are null in a row built in code until set.
        /// </summary>
        private string _StructureName;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"StructureName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string StructureName
        {
            get { return _StructureName; }
            set { _StructureName = value; }
        }
        private string _StructureDescription;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"StructureDescription", DataFormat = ProtoBuf.DataFormat.Default)]
        public string StructureDescription
        {
            get { return _StructureDescription; }
            set { _StructureDescription = value; }
        }
        /// <summary>
        /// Keeps fields this class does not define, so a row read from a newer table can be written
        /// back with them intact.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
