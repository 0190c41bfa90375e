/*
 * Protobuf-net message with sixteen fields, none required: scalar counters and amounts, one list
 * of ToolProto and three lists of ints. Every scalar uses 0 as its default, so zeros are never
 * written, and a reader receiving an empty message gets all zeros and empty lists. The list
 * properties have getters only over readonly lists, so they are never null and deserialization
 * appends to them.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace lanmetia
{
    [Serializable, ProtoContract(Name=@"ZeroOclockRefreshProto")]
    public partial class ZeroOclockRefreshProto : IExtensible
    {
        /// <summary>
        /// Double field defaulting to 0.0; only a non-zero amount is written as field 1.
        /// </summary>
        private double _mysteryCaveAdvanceExp = default(double);
        private int _mysteryCaveCurLevel = default(int);
        private int _mysteryCaveDayRemain = default(int);
        private int _mysteryCaveTurnRemain = default(int);
        /// <summary>
        /// Created once and never replaced; each ToolProto is written as its own nested field 5
        /// entry in list order.
        /// </summary>
        private readonly List<ToolProto> _mysteryCaveTool = new List<ToolProto>();
        /// <summary>
        /// Fields 6 to 9 are plain int counters; any that are 0 are omitted, so only the non-zero
        /// counters add bytes.
        /// </summary>
        private int _blackMarketCaptureNum = default(int);
        private int _blackMarketHitNum = default(int);
        private int _blackMarketRefreshNum = default(int);
        private int _greateSecretPlaceBattleTimes = default(int);
        /// <summary>
        /// Like the other doubles, a total of exactly 0.0 is not written.
        /// </summary>
        private double _wantedTotalDamage = default(double);
        /// <summary>
        /// This List&lt;int&gt; has no IsPacked, so each entry is written separately with its own
        /// field 11 tag; order and duplicates are kept as given.
        /// </summary>
        private readonly List<int> _wantedAlreadyGot = new List<int>();
        private int _wantedChallengeTimes = default(int);
        private int _wishTimes = default(int);
        private readonly List<int> _weeklyGiftGot = new List<int>();
        private readonly List<int> _dailyGiftGot = new List<int>();
        private int _killNum = default(int);
        private IExtension extensionObject;
        public ZeroOclockRefreshProto() {}
        
        [DefaultValue(default(double))]
        [ProtoMember(1, IsRequired = false, Name=@"mysteryCaveAdvanceExp", DataFormat = DataFormat.TwosComplement)]
        public double mysteryCaveAdvanceExp
        {
            get { return _mysteryCaveAdvanceExp; }
            set { _mysteryCaveAdvanceExp = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"mysteryCaveCurLevel", DataFormat = DataFormat.TwosComplement)]
        public int mysteryCaveCurLevel
        {
            get { return _mysteryCaveCurLevel; }
            set { _mysteryCaveCurLevel = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"mysteryCaveDayRemain", DataFormat = DataFormat.TwosComplement)]
        public int mysteryCaveDayRemain
        {
            get { return _mysteryCaveDayRemain; }
            set { _mysteryCaveDayRemain = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"mysteryCaveTurnRemain", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mysteryCaveTurnRemain
        {
            get { return _mysteryCaveTurnRemain; }
            set { _mysteryCaveTurnRemain = value; }
        }
        /// <summary>
        /// Getter only: callers fill the existing list rather than assigning a new one.
        /// </summary>
        [ProtoMember(5, Name=@"mysteryCaveTool", DataFormat = DataFormat.Default)]
        public List<ToolProto> mysteryCaveTool
        {
            get { return _mysteryCaveTool; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"blackMarketCaptureNum", DataFormat = DataFormat.TwosComplement)]
        public int blackMarketCaptureNum
        {
            get { return _blackMarketCaptureNum; }
            set { _blackMarketCaptureNum = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"blackMarketHitNum", DataFormat = DataFormat.TwosComplement)]
        public int blackMarketHitNum
        {
            get { return _blackMarketHitNum; }
            set { _blackMarketHitNum = value; }
        }
        [ProtoMember(8, IsRequired = false, Name=@"blackMarketRefreshNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int blackMarketRefreshNum
        {
            get { return _blackMarketRefreshNum; }
            set { _blackMarketRefreshNum = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name=@"greateSecretPlaceBattleTimes", DataFormat = DataFormat.TwosComplement)]
        public int greateSecretPlaceBattleTimes
        {
            get { return _greateSecretPlaceBattleTimes; }
            set { _greateSecretPlaceBattleTimes = value; }
        }
        [DefaultValue(default(double))]
        [ProtoMember(10, IsRequired = false, Name=@"wantedTotalDamage", DataFormat = DataFormat.TwosComplement)]
        public double wantedTotalDamage
        {
            get { return _wantedTotalDamage; }
            set { _wantedTotalDamage = value; }
        }
        /// <summary>
        /// Each int is varint-encoded, so a negative id in this list takes ten bytes.
        /// </summary>
        [ProtoMember(11, Name=@"wantedAlreadyGot", DataFormat = DataFormat.TwosComplement)]
        public List<int> wantedAlreadyGot
        {
            get { return _wantedAlreadyGot; }
        }

        [ProtoMember(12, IsRequired = false, Name=@"wantedChallengeTimes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int wantedChallengeTimes
        {
            get { return _wantedChallengeTimes; }
            set { _wantedChallengeTimes = value; }
        }
        /// <summary>
        /// Field 13 defaults to 0, so a wish count of 0 is absent on the wire.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name=@"wishTimes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int wishTimes
        {
            get { return _wishTimes; }
            set { _wishTimes = value; }
        }
        /// <summary>
        /// Same unpacked, one-tag-per-entry encoding as wantedAlreadyGot, here under field 14.
        /// </summary>
        [ProtoMember(14, Name=@"weeklyGiftGot", DataFormat = DataFormat.TwosComplement)]
        public List<int> weeklyGiftGot
        {
            get { return _weeklyGiftGot; }
        }

        /// <summary>
        /// Field 15 uses the same encoding; weeklyGiftGot and dailyGiftGot are separate lists, and
        /// nothing here stops a value from appearing in both.
        /// </summary>
        [ProtoMember(15, Name=@"dailyGiftGot", DataFormat = DataFormat.TwosComplement)]
        public List<int> dailyGiftGot
        {
            get { return _dailyGiftGot; }
        }

        /// <summary>
        /// Field 16 defaults to 0, so a kill count of 0 is omitted and reads back as 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(16, IsRequired = false, Name=@"killNum", DataFormat = DataFormat.TwosComplement)]
        public int killNum
        {
            get { return _killNum; }
            set { _killNum = value; }
        }
        /// <summary>
        /// Holds any fields beyond the sixteen declared ones, so they can be kept across a read and
        /// a write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
