/*
 * Protobuf-net message with two required integers (result and itemId), five optional integer
 * counters and a repeated list of IntIntProto. Optional counters equal to 0 are skipped when
 * writing. A reader therefore cannot tell a zero counter from one that was never sent.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WishResponseProto")]
    public partial class WishResponseProto : IExtensible
    {
        /// <summary>
        /// Required, so result is always on the wire, even when it is 0.
        /// </summary>
        private int _result;
        /// <summary>
        /// itemId is required as well, so fields 1 and 2 are the only ones guaranteed to be present
        /// in every encoded message.
        /// </summary>
        private int _itemId;
        private int _stone = default(int);
        private int _diamond = default(int);
        private int _itemTimes = default(int);
        private int _chargeTimes = default(int);
        private int _itemTotalTimes = default(int);
        private readonly List<IntIntProto> _newItemRank = new List<IntIntProto>();
        private IExtension extensionObject;
        public WishResponseProto() {}
        
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// Fields 3 to 7 all default to 0; for example, a stone value of 0 with a diamond value of
        /// 5 writes only field 4 among the counters.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"stone", DataFormat = DataFormat.TwosComplement)]
        public int stone
        {
            get { return _stone; }
            set { _stone = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"itemTimes", DataFormat = DataFormat.TwosComplement)]
        public int itemTimes
        {
            get { return _itemTimes; }
            set { _itemTimes = value; }
        }
        /// <summary>
        /// This chargeTimes is an optional field 6 here, unlike the required field 1 of the same
        /// name in WishProto.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"chargeTimes", DataFormat = DataFormat.TwosComplement)]
        public int chargeTimes
        {
            get { return _chargeTimes; }
            set { _chargeTimes = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"itemTotalTimes", DataFormat = DataFormat.TwosComplement)]
        public int itemTotalTimes
        {
            get { return _itemTotalTimes; }
            set { _itemTotalTimes = value; }
        }
        /// <summary>
        /// Readonly list with no setter; each IntIntProto is nested as its own field 8 entry, and
        /// an empty list produces no bytes.
        /// </summary>
        [ProtoMember(8, Name=@"newItemRank", DataFormat = DataFormat.Default)]
        public List<IntIntProto> newItemRank
        {
            get { return _newItemRank; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
