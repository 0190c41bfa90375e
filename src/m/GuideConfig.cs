/*
 * Stores one tutorial step as a protobuf-net row with three integer keys and a text under tags 1
 * to 4. The class enforces no uniqueness or ordering among these keys, so any lookup by GuideID
 * and Step depends on the table data being consistent.
 */
namespace m
{
    /// <summary>
    /// One row of the tutorial guide table: one step of a guide.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GuideConfig")]
    public class GuideConfig : ProtoBuf.IExtensible
    {
        public GuideConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _GuideID;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuideID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int GuideID
        {
            get { return _GuideID; }
            set { _GuideID = value; }
        }
        /// <summary>
        /// Nothing here checks that steps are consecutive or start at a given value; duplicates and
        /// gaps come through unchanged.
        /// </summary>
        private int _Step;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Step", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Step
        {
            get { return _Step; }
            set { _Step = value; }
        }
        /// <summary>
        /// Length-prefixed UTF-8 on the wire, so text in any language round-trips unchanged.
        /// </summary>
        private string _GuideText;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"GuideText", DataFormat = ProtoBuf.DataFormat.Default)]
        public string GuideText
        {
            get { return _GuideText; }
            set { _GuideText = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
