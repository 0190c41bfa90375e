namespace m
{
    /// <summary>
    /// One row of the experience decay table: from LevelGap levels above the enemy on, the player gets the reduced experience this row's DecayString names.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ExpDecayConfig")]
    public class ExpDecayConfig : ProtoBuf.IExtensible
    {
        public ExpDecayConfig() {
		}
		
        private int _LevelGap;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LevelGap", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int LevelGap
        {
            get { return _LevelGap; }
            set { _LevelGap = value; }
        }
        private string _DecayString;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"DecayString", DataFormat = ProtoBuf.DataFormat.Default)]
        public string DecayString
        {
            get { return _DecayString; }
            set { _DecayString = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
