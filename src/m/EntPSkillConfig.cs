/*
 * Holds one record of passive skill settings as a protobuf-net message. It has eleven tagged
 * members, each a private field behind a plain get/set property, plus an extension store for
 * unrecognised fields. Instances are created through the parameterless constructor and filled
 * member by member on deserialization, and nothing here validates or links the values.
 */
namespace m
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EntPSkillConfig")]
    public class EntPSkillConfig : ProtoBuf.IExtensible
    {
        public EntPSkillConfig() {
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
        private string _SkillIcon;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"SkillIcon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SkillIcon
        {
            get { return _SkillIcon; }
            set { _SkillIcon = value; }
        }
        /// <summary>
        /// The lower-case property name is repeated exactly in the attribute Name, so generated
        /// schema text carries this spelling. Changing either affects only names; tag 4 keeps the
        /// wire format unchanged.
        /// </summary>
        private string _description;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"description", DataFormat = ProtoBuf.DataFormat.Default)]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        private string _DescriptionWithOutBBCode;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"DescriptionWithOutBBCode", DataFormat = ProtoBuf.DataFormat.Default)]
        public string DescriptionWithOutBBCode
        {
            get { return _DescriptionWithOutBBCode; }
            set { _DescriptionWithOutBBCode = value; }
        }
        private int _ExtraActivatedConditionType;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"ExtraActivatedConditionType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ExtraActivatedConditionType
        {
            get { return _ExtraActivatedConditionType; }
            set { _ExtraActivatedConditionType = value; }
        }
        /// <summary>
        /// Value and AdvancedValue are fixed four-byte floats. ValueType is stored separately as an
        /// int, and this class does not apply it to either float.
        /// </summary>
        private float _Value;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"Value", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private float _AdvancedValue;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"AdvancedValue", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float AdvancedValue
        {
            get { return _AdvancedValue; }
            set { _AdvancedValue = value; }
        }
        private int _ValueType;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"ValueType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ValueType
        {
            get { return _ValueType; }
            set { _ValueType = value; }
        }
        /// <summary>
        /// Both trigger fields hold only int ids, which this class does not look up. A value of 0
        /// is still written because each member is required.
        /// </summary>
        private int _TriggerID;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"TriggerID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TriggerID
        {
            get { return _TriggerID; }
            set { _TriggerID = value; }
        }
        private int _AdvancedTriggerID;
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"AdvancedTriggerID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int AdvancedTriggerID
        {
            get { return _AdvancedTriggerID; }
            set { _AdvancedTriggerID = value; }
        }
        /// <summary>
        /// Keeps unknown tags from incoming data so a read-then-write cycle preserves them. The
        /// explicit interface method creates it on demand only when createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
