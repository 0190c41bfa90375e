/*
 * Message wrapping a repeated list of WishRankDetailProto entries as field 1, serialized by
 * protobuf-net.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WishRankProto")]
    public partial class WishRankProto : IExtensible
    {
        /// <summary>
        /// The list is created once and is readonly, so detail is never null; entries keep the
        /// order in which they are added or read, duplicates included.
        /// </summary>
        private readonly List<WishRankDetailProto> _detail = new List<WishRankDetailProto>();
        private IExtension extensionObject;
        public WishRankProto() {}
        
        [ProtoMember(1, Name=@"detail", DataFormat = DataFormat.Default)]
        public List<WishRankDetailProto> detail
        {
            get { return _detail; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
