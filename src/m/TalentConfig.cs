/*
 * Describes one talent as a protobuf-net contract: name, icon, a description template and four
 * ints. No placeholder is filled in here; the row only carries the template and the numbers the
 * reader combines with it.
 */
namespace m
{
    /// <summary>
    /// One row of the talent table. TalentDescript holds '|' where the talent's value at its level goes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"TalentConfig")]
    public class TalentConfig : ProtoBuf.IExtensible
    {
        public TalentConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _TalentName;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TalentName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string TalentName
        {
            get { return _TalentName; }
            set { _TalentName = value; }
        }
        private string _Icon;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _TalentDescript;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"TalentDescript", DataFormat = ProtoBuf.DataFormat.Default)]
        public string TalentDescript
        {
            get { return _TalentDescript; }
            set { _TalentDescript = value; }
        }
        private int _MaxLevel;
        /// <summary>
        /// MaxLevel and the other ints are written as varints even when zero, because IsRequired
        /// stops the serializer from skipping default values; a negative value would take ten
        /// bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"MaxLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }
        private int _PrimaryAttibutes;
        /// <summary>
        /// PrimaryAttibutes is spelled as it stands in both the property and the wire Name; tag 6,
        /// not the spelling, identifies the field, so the property can be renamed without breaking
        /// stored rows as long as the tag stays 6.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"PrimaryAttibutes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PrimaryAttibutes
        {
            get { return _PrimaryAttibutes; }
            set { _PrimaryAttibutes = value; }
        }
        private int _AttributeGrowth;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"AttributeGrowth", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int AttributeGrowth
        {
            get { return _AttributeGrowth; }
            set { _AttributeGrowth = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
