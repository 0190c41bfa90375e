/*
 * Message naming an item by id, a count and an optional index, serialized by protobuf-net as
 * fields 1 to 3; the first two are always written.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"ItemUseProto")]
    public partial class ItemUseProto : IExtensible
    {
        private int _itemId;
        private int _num;
        private int _itemIndex = default(int);
        private IExtension extensionObject;
        public ItemUseProto() {}
        
        [ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// Required like itemId, so a num of 0 is still sent; nothing here checks that the count is
        /// positive.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// With a default of 0, an index of 0 is never written, so a reader cannot tell 0 apart
        /// from an absent index.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"itemIndex", DataFormat = DataFormat.TwosComplement)]
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
