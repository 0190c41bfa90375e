/*
 * Message with a required integer result, an optional instance id, a repeated list of ItemProto
 * and an optional auto flag, serialized by protobuf-net. Optional scalars equal to their declared
 * default are left off the wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"BossOperateResponseProto")]
    public partial class BossOperateResponseProto : IExtensible
    {
        private int _result;
        private int _instanId = default(int);
        /// <summary>
        /// The list is readonly and created up front, so reward is never null; protobuf-net fills
        /// it by adding elements, and deserializing into an existing instance appends to what it
        /// already holds.
        /// </summary>
        private readonly List<ItemProto> _reward = new List<ItemProto>();
        private bool _isAuto = default(bool);
        private IExtension extensionObject;
        public BossOperateResponseProto() {}
        
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// The default is 0, so an id of 0 is not written and reads back as 0 anyway.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"instanId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int instanId
        {
            get { return _instanId; }
            set { _instanId = value; }
        }
        /// <summary>
        /// Each item is written as its own length-prefixed field 3 in list order; an empty list
        /// writes nothing and reads back empty, not null.
        /// </summary>
        [ProtoMember(3, Name=@"reward", DataFormat = DataFormat.Default)]
        public List<ItemProto> reward
        {
            get { return _reward; }
        }

        [DefaultValue(default(bool))]
        [ProtoMember(4, IsRequired = false, Name=@"isAuto", DataFormat = DataFormat.Default)]
        public bool isAuto
        {
            get { return _isAuto; }
            set { _isAuto = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
