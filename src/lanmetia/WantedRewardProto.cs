/*
 * Reward record for protobuf-net with a required id, a repeated list of ItemProto and an optional
 * kill count. It is used nested inside WantedDamageRewardResponseProto.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WantedRewardProto")]
    public partial class WantedRewardProto : IExtensible
    {
        private int _id;
        /// <summary>
        /// The list is readonly and built at construction, so rewards is never null;
        /// deserialization adds to it rather than replacing it.
        /// </summary>
        private readonly List<ItemProto> _rewards = new List<ItemProto>();
        private int _killNum = default(int);
        private IExtension extensionObject;
        public WantedRewardProto() {}
        
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Getter only: callers change the contents, not the reference. Each item goes out as its
        /// own field 2 entry, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(2, Name=@"rewards", DataFormat = DataFormat.Default)]
        public List<ItemProto> rewards
        {
            get { return _rewards; }
        }

        /// <summary>
        /// The default is 0, so a kill count of 0 is left off the wire and reads back as 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"killNum", DataFormat = DataFormat.TwosComplement)]
        public int killNum
        {
            get { return _killNum; }
            set { _killNum = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
