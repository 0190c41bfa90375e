/*
 * Holds one config row as a protobuf-net message of five required fields: an int
 * AptitudeStartFrom, the string ApptitudeString, an int TargetRarityID, and two strings,
 * AnimationStartColor and AnimationEndColor. All five are written on every serialisation, and the
 * class does no checking of their contents.
 */
namespace m
{
    /// <summary>
    /// One row of the aptitude text table: the text shown from AptitudeStartFrom up, and its colour animation (RRGGBB, empty for none).
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"AptitudeStringConfig")]
    public class AptitudeStringConfig : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Kept explicit so protobuf-net always has a parameterless constructor to create rows
        /// with.
        /// </summary>
        public AptitudeStringConfig() {
		}
		
        /// <summary>
        /// Field 1; nothing in this class orders rows or checks their starting values against each
        /// other.
        /// </summary>
        private int _AptitudeStartFrom;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"AptitudeStartFrom", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int AptitudeStartFrom
        {
            get { return _AptitudeStartFrom; }
            set { _AptitudeStartFrom = value; }
        }
        /// <summary>
        /// The property name matches the wire Name as spelt. Only the number 2 is encoded, so
        /// renaming the property leaves the wire format unchanged.
        /// </summary>
        private string _ApptitudeString;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ApptitudeString", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ApptitudeString
        {
            get { return _ApptitudeString; }
            set { _ApptitudeString = value; }
        }
        private int _TargetRarityID;
        /// <summary>
        /// Required int, written even at 0; this class does not check it against any other table.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"TargetRarityID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TargetRarityID
        {
            get { return _TargetRarityID; }
            set { _TargetRarityID = value; }
        }
        private string _AnimationStartColor;
        /// <summary>
        /// Both colour strings are stored as given with no parsing or validation, and they start as
        /// null in a row built in code.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AnimationStartColor", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AnimationStartColor
        {
            get { return _AnimationStartColor; }
            set { _AnimationStartColor = value; }
        }
        private string _AnimationEndColor;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"AnimationEndColor", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AnimationEndColor
        {
            get { return _AnimationEndColor; }
            set { _AnimationEndColor = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
