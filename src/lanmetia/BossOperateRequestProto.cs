/*
 * Message carrying an instance id and an auto flag, serialized by protobuf-net; field 1 is always
 * written, field 2 only when it is true.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"BossOperateRequestProto")]
    public partial class BossOperateRequestProto : IExtensible
    {
        private int _instId;
        private bool _isAuto = default(bool);
        private IExtension extensionObject;
        public BossOperateRequestProto() {}
        
        /// <summary>
        /// Required, so an id of 0 is still written; it uses varint encoding, so a negative id
        /// takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"instId", DataFormat = DataFormat.TwosComplement)]
        public int instId
        {
            get { return _instId; }
            set { _instId = value; }
        }
        /// <summary>
        /// Because the default is false, false is never written and an absent field reads back as
        /// false.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(2, IsRequired = false, Name=@"isAuto", DataFormat = DataFormat.Default)]
        public bool isAuto
        {
            get { return _isAuto; }
            set { _isAuto = value; }
        }
        /// <summary>
        /// Holds fields that this contract does not declare, created only when asked, so unknown
        /// data can survive a read-then-write round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
