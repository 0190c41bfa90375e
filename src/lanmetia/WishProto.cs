/*
 * Message holding one required integer chargeTimes, serialized by protobuf-net as field 1.
 */
using System;
using ProtoBuf;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WishProto")]
    public partial class WishProto : IExtensible
    {
        private int _chargeTimes;
        private IExtension extensionObject;
        public WishProto() {}
        
        /// <summary>
        /// Required, so a count of 0 is still written; nothing here keeps the value non-negative.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"chargeTimes", DataFormat = DataFormat.TwosComplement)]
        public int chargeTimes
        {
            get { return _chargeTimes; }
            set { _chargeTimes = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
