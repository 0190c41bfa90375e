/*
 * One ranking entry for protobuf-net: a required rank and item id, plus two optional counts. The
 * entries are collected in WishRankProto.detail.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WishRankDetailProto")]
    public partial class WishRankDetailProto : IExtensible
    {
        private int _rank;
        private int _itemId;
        private int _itemNum = default(int);
        private int _myNum = default(int);
        private IExtension extensionObject;
        public WishRankDetailProto() {}
        
        /// <summary>
        /// Required, so rank 0 is written like any other rank; the class does not check that ranks
        /// are unique or ordered.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// The item id is also required, so both fields 1 and 2 always appear in the encoded entry.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// Optional with a default of 0, so an item count of 0 is not written and reads back as 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"itemNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemNum
        {
            get { return _itemNum; }
            set { _itemNum = value; }
        }
        /// <summary>
        /// The same default rule applies here, so myNum is sent only when it is non-zero.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"myNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int myNum
        {
            get { return _myNum; }
            set { _myNum = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
