/*
 * Holds one trigger row as a protobuf-net contract of five required int tags. It carries the
 * timing code, skill id, cooldown and per-battle cap but enforces none of them, which is left to
 * the code reading the row.
 */
namespace m
{
    /// <summary>
    /// One row of the trigger table: when (TriggerTiming) which active skill fires, how often at most per battle, and its cooldown in milliseconds.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"TriggerConfig")]
    public class TriggerConfig : ProtoBuf.IExtensible
    {
        public TriggerConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _TriggerTiming;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TriggerTiming", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TriggerTiming
        {
            get { return _TriggerTiming; }
            set { _TriggerTiming = value; }
        }
        private int _TriggerActiveSkillID;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"TriggerActiveSkillID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TriggerActiveSkillID
        {
            get { return _TriggerActiveSkillID; }
            set { _TriggerActiveSkillID = value; }
        }
        private int _TriggerCoolDownInMilliSecond;
        /// <summary>
        /// An int of milliseconds allows at most 2,147,483,647, about 24.8 days; a cooldown of 1500
        /// is written as a two-byte varint.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"TriggerCoolDownInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TriggerCoolDownInMilliSecond
        {
            get { return _TriggerCoolDownInMilliSecond; }
            set { _TriggerCoolDownInMilliSecond = value; }
        }
        private int _MaxTriggerTimesEveryBattle;
        /// <summary>
        /// A cap of 0 is still written, since IsRequired stops the serializer from skipping default
        /// values; what 0 means to the battle code is not decided here.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"MaxTriggerTimesEveryBattle", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int MaxTriggerTimesEveryBattle
        {
            get { return _MaxTriggerTimesEveryBattle; }
            set { _MaxTriggerTimesEveryBattle = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
