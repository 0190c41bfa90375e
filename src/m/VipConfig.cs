/*
 * Holds what one VIP level grants as a protobuf-net contract of nineteen required tags: level and
 * experience threshold, a description, eleven count ints from tag 4 to 14, three floats and two
 * bools. Each row stands alone, so whether one level's counts add to a lower level's is decided by
 * the code using the table. Fields are bound by tag, so a new grant needs a new tag above 19.
 */
namespace m
{
    /// <summary>
    /// One row of the VIP table: what VIP level VipLevel allows, reached at VipExp recharged diamonds.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"VipConfig")]
    public class VipConfig : ProtoBuf.IExtensible
    {
        public VipConfig() {
		}
		
        private int _VipLevel;
        /// <summary>
        /// VipLevel at tag 1 is the row's only level value; nothing here checks that levels are
        /// contiguous or that VipExp rises with them.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"VipLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; }
        }
        private int _VipExp;
        /// <summary>
        /// VipExp is an int, so a threshold above 2,147,483,647 cannot be stored; a threshold of
        /// 100000 encodes as a three-byte varint.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"VipExp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int VipExp
        {
            get { return _VipExp; }
            set { _VipExp = value; }
        }
        private string _Description;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Description", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private int _BuySingleBossTimes;
        /// <summary>
        /// The serializer ignores the order in which properties are declared and goes only by tag,
        /// so reordering these properties is harmless, but swapping two tag numbers would swap the
        /// counts read from stored data.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BuySingleBossTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuySingleBossTimes
        {
            get { return _BuySingleBossTimes; }
            set { _BuySingleBossTimes = value; }
        }
        private int _BuyStaminaTimes;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"BuyStaminaTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuyStaminaTimes
        {
            get { return _BuyStaminaTimes; }
            set { _BuyStaminaTimes = value; }
        }
        private int _BuyArenaTimes;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"BuyArenaTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuyArenaTimes
        {
            get { return _BuyArenaTimes; }
            set { _BuyArenaTimes = value; }
        }
        private int _BuySecretPlaceTimes;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"BuySecretPlaceTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuySecretPlaceTimes
        {
            get { return _BuySecretPlaceTimes; }
            set { _BuySecretPlaceTimes = value; }
        }
        private int _BuyGoblinsTreasuresTimes;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"BuyGoblinsTreasuresTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuyGoblinsTreasuresTimes
        {
            get { return _BuyGoblinsTreasuresTimes; }
            set { _BuyGoblinsTreasuresTimes = value; }
        }
        private int _BuyGrandSecretTimes;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"BuyGrandSecretTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuyGrandSecretTimes
        {
            get { return _BuyGrandSecretTimes; }
            set { _BuyGrandSecretTimes = value; }
        }
        private int _BuyMineTimes;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"BuyMineTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuyMineTimes
        {
            get { return _BuyMineTimes; }
            set { _BuyMineTimes = value; }
        }
        private int _BuyRebornStoneTimes;
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"BuyRebornStoneTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuyRebornStoneTimes
        {
            get { return _BuyRebornStoneTimes; }
            set { _BuyRebornStoneTimes = value; }
        }
        private int _BuyDiceTimes;
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"BuyDiceTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuyDiceTimes
        {
            get { return _BuyDiceTimes; }
            set { _BuyDiceTimes = value; }
        }
        private int _BuyControlledDiceTimes;
        [ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"BuyControlledDiceTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BuyControlledDiceTimes
        {
            get { return _BuyControlledDiceTimes; }
            set { _BuyControlledDiceTimes = value; }
        }
        private int _RuleForceUpgradeTimes;
        [ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"RuleForceUpgradeTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuleForceUpgradeTimes
        {
            get { return _RuleForceUpgradeTimes; }
            set { _RuleForceUpgradeTimes = value; }
        }
        private float _GoldDropRateUp;
        /// <summary>
        /// FixedSize stores each float as four IEEE 754 bytes whatever its value, so 0.5 and 0 both
        /// cost four bytes plus the key; how large a rise a value stands for is up to the reader.
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"GoldDropRateUp", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float GoldDropRateUp
        {
            get { return _GoldDropRateUp; }
            set { _GoldDropRateUp = value; }
        }
        private float _ExpDropRateUp;
        [ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"ExpDropRateUp", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float ExpDropRateUp
        {
            get { return _ExpDropRateUp; }
            set { _ExpDropRateUp = value; }
        }
        private float _MFUp;
        [ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"MFUp", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float MFUp
        {
            get { return _MFUp; }
            set { _MFUp = value; }
        }
        private bool _SummonCain;
        /// <summary>
        /// Bools use DataFormat.Default, a varint of 0 or 1; with IsRequired, false is written too,
        /// so a row always carries both switches.
        /// </summary>
        [ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"SummonCain", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool SummonCain
        {
            get { return _SummonCain; }
            set { _SummonCain = value; }
        }
        private bool _OneBtnGambleStone;
        [ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"OneBtnGambleStone", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool OneBtnGambleStone
        {
            get { return _OneBtnGambleStone; }
            set { _OneBtnGambleStone = value; }
        }
        /// <summary>
        /// Tags unknown to this class land here on deserialize and are written back on serialize,
        /// so a tool that loads and saves rows with this class keeps fields it does not declare.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
