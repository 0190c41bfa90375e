/*
 * Message with a single required integer result, serialized by protobuf-net as field 1 and nothing
 * else.
 */
using System;
using ProtoBuf;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WantedBossShareResponseProto")]
    public partial class WantedBossShareResponseProto : IExtensible
    {
        private int _result;
        private IExtension extensionObject;
        public WantedBossShareResponseProto() {}
        
        /// <summary>
        /// Because the field is required, a result of 0 is still written and stays distinct from a
        /// missing field on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
