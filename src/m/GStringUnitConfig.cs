/*
 * Links a count of thousand-groups to a unit text as a two-field protobuf-net row.
 */
namespace m
{
    /// <summary>
    /// One row of the number unit table: the unit text for a number shortened by ThousandNum groups of digits.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GStringUnitConfig")]
    public class GStringUnitConfig : ProtoBuf.IExtensible
    {
        public GStringUnitConfig() {
		}
		
        /// <summary>
        /// Example: 1,500,000 shortened by two groups of three digits reads as 1.5 followed by the
        /// unit text of the row whose ThousandNum is 2.
        /// </summary>
        private int _ThousandNum;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ThousandNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ThousandNum
        {
            get { return _ThousandNum; }
            set { _ThousandNum = value; }
        }
        /// <summary>
        /// Sent as a length-prefixed UTF-8 string under tag 2.
        /// </summary>
        private string _GStringUnitString;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GStringUnitString", DataFormat = ProtoBuf.DataFormat.Default)]
        public string GStringUnitString
        {
            get { return _GStringUnitString; }
            set { _GStringUnitString = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
