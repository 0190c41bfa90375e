/*
 * Battle-end message for protobuf-net: one required integer result, then eleven optional fields
 * holding damage and HP values, a finder id, four separate ItemProto rewards, an instance id and a
 * kill count. Any optional value equal to its declared default (0, false or null) is skipped when
 * writing. A reader therefore sees an absent field and a zero or null one the same way. The four
 * reward references start null and stay null unless they are set or arrive on the wire.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"WantedBattleEndResponseProto")]
    public partial class WantedBattleEndResponseProto : IExtensible
    {
        private int _result;
        /// <summary>
        /// There is no initializer, but the C# default of 0.0 matches the DefaultValue on
        /// newDamage, so an unset value is omitted when written.
        /// </summary>
        private double _newDamage;
        /// <summary>
        /// This field starts false, matching its DefaultValue, so only true is ever written for
        /// field 3.
        /// </summary>
        private bool _hasShared;
        private double _curHP;
        private int _finderId = default(int);
        private ItemProto _findReward = null;
        private ItemProto _attackReward = null;
        private ItemProto _killReward = null;
        private ItemProto _attendReward = null;
        private int _instanId = default(int);
        private double _playerCurHP = default(double);
        private int _killNum = default(int);
        private IExtension extensionObject;
        public WantedBattleEndResponseProto() {}
        
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [DefaultValue(default(double))]
        [ProtoMember(2, IsRequired = false, Name=@"newDamage", DataFormat = DataFormat.TwosComplement)]
        public double newDamage
        {
            get { return _newDamage; }
            set { _newDamage = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"hasShared", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool hasShared
        {
            get { return _hasShared; }
            set { _hasShared = value; }
        }
        /// <summary>
        /// curHP (field 4) and playerCurHP (field 11) are separate values; both default to 0, so an
        /// HP of exactly 0 is not sent and reads back as 0.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"curHP", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double curHP
        {
            get { return _curHP; }
            set { _curHP = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"finderId", DataFormat = DataFormat.TwosComplement)]
        public int finderId
        {
            get { return _finderId; }
            set { _finderId = value; }
        }
        /// <summary>
        /// Null is the default, so an unset findReward is not written; when it is set, it is nested
        /// as a length-prefixed ItemProto message under field 6.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(6, IsRequired = false, Name=@"findReward", DataFormat = DataFormat.Default)]
        public ItemProto findReward
        {
            get { return _findReward; }
            set { _findReward = value; }
        }
        /// <summary>
        /// This follows the same null-means-absent rule as findReward, but on field 7; each reward
        /// slot holds one ItemProto, not a list.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(7, IsRequired = false, Name=@"attackReward", DataFormat = DataFormat.Default)]
        public ItemProto attackReward
        {
            get { return _attackReward; }
            set { _attackReward = value; }
        }
        /// <summary>
        /// Field 8 is a single nested ItemProto that is left out when null.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"killReward", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ItemProto killReward
        {
            get { return _killReward; }
            set { _killReward = value; }
        }
        /// <summary>
        /// Field 9 follows the same rule; several of the four rewards can be present at once, since
        /// nothing here makes them exclusive.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"attendReward", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ItemProto attendReward
        {
            get { return _attendReward; }
            set { _attendReward = value; }
        }
        /// <summary>
        /// Field 10 defaults to 0, so an instance id of 0 is never transmitted.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name=@"instanId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int instanId
        {
            get { return _instanId; }
            set { _instanId = value; }
        }
        [DefaultValue(default(double))]
        [ProtoMember(11, IsRequired = false, Name=@"playerCurHP", DataFormat = DataFormat.TwosComplement)]
        public double playerCurHP
        {
            get { return _playerCurHP; }
            set { _playerCurHP = value; }
        }
        /// <summary>
        /// Field 12 defaults to 0, so a kill count of 0 is omitted and a reader gets 0 either way.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name=@"killNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int killNum
        {
            get { return _killNum; }
            set { _killNum = value; }
        }
        /// <summary>
        /// Keeps any fields that the contract does not declare, so they can be written back
        /// unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
