/*
 * Holds what unlocks one game function as a protobuf-net contract: a type code, a value read
 * according to that type, a function name and a needed function version. The class checks nothing;
 * comparing the player against these values happens wherever the table is read.
 */
namespace m
{
    /// <summary>
    /// One row of the function unlock table: what unlocks function ID. UnlockType 1 needs UnlockValue reborns, 2 a player level, 3 a cleared normal stage, 4 a VIP level.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"UnlockConfig")]
    public class UnlockConfig : ProtoBuf.IExtensible
    {
        public UnlockConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _FunctionName;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"FunctionName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string FunctionName
        {
            get { return _FunctionName; }
            set { _FunctionName = value; }
        }
        private int _UnlockType;
        /// <summary>
        /// UnlockValue has no unit of its own: the same number means something different under each
        /// UnlockType, so a row's type and value must be changed together.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"UnlockType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int UnlockType
        {
            get { return _UnlockType; }
            set { _UnlockType = value; }
        }
        private int _UnlockValue;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"UnlockValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int UnlockValue
        {
            get { return _UnlockValue; }
            set { _UnlockValue = value; }
        }
        private int _FunctionVersionNeeded;
        /// <summary>
        /// FunctionVersionNeeded is a plain int at tag 5, always written even when 0 because it is
        /// required.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"FunctionVersionNeeded", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int FunctionVersionNeeded
        {
            get { return _FunctionVersionNeeded; }
            set { _FunctionVersionNeeded = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
