namespace m
{
    /// <summary>
    /// One row of the mystery cave age effect table: an effect that, while active, raises every cave reward by RewardRate (0.1 for +10%).
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MysteryCaveAgeEffectConfig")]
    public class MysteryCaveAgeEffectConfig : ProtoBuf.IExtensible
    {
        public MysteryCaveAgeEffectConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private double _RewardRate;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RewardRate", DataFormat = ProtoBuf.DataFormat.Default)]
        public double RewardRate
        {
            get { return _RewardRate; }
            set { _RewardRate = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
