/*
 * Request message with one required integer instId, serialized by protobuf-net as field 1 with no
 * optional fields.
 */
using System;
using ProtoBuf;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WantedBossShareRequestProto")]
    public partial class WantedBossShareRequestProto : IExtensible
    {
        private int _instId;
        private IExtension extensionObject;
        public WantedBossShareRequestProto() {}
        
        /// <summary>
        /// Required, so the id is written even when it is 0; varint encoding means a negative value
        /// takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"instId", DataFormat = DataFormat.TwosComplement)]
        public int instId
        {
            get { return _instId; }
            set { _instId = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
