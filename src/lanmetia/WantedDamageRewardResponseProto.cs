/*
 * Message with a required integer result and an optional nested WantedRewardProto, serialized by
 * protobuf-net as fields 1 and 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WantedDamageRewardResponseProto")]
    public partial class WantedDamageRewardResponseProto : IExtensible
    {
        private int _result;
        /// <summary>
        /// Starts null, and null is the declared default, so field 2 is written only when a reward
        /// object is set.
        /// </summary>
        private WantedRewardProto _reward = null;
        private IExtension extensionObject;
        public WantedDamageRewardResponseProto() {}
        
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// When it is present, the whole WantedRewardProto, with its id, item list and kill count,
        /// is nested as one length-prefixed message.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
        public WantedRewardProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
