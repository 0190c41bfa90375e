/*
 * Request message with one required integer id, serialized by protobuf-net as field 1; it has no
 * other payload.
 */
using System;
using ProtoBuf;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WantedDamageRewardRequestProto")]
    public partial class WantedDamageRewardRequestProto : IExtensible
    {
        private int _id;
        private IExtension extensionObject;
        public WantedDamageRewardRequestProto() {}
        
        /// <summary>
        /// Required, so an id of 0 is still written; negative values are sent as ten-byte varints.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
