/*
 * Pairs a survivor trial wave with its reward string in a protobuf-net contract; the string is
 * stored whole, so splitting it into items is left to the code that reads the row.
 */
namespace m
{
    /// <summary>
    /// One row of the survivor trial reward table: the reward for reaching wave Wave, as "type:id:num;...".
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SurvivorRewardConfig")]
    public class SurvivorRewardConfig : ProtoBuf.IExtensible
    {
        public SurvivorRewardConfig() {
		}
		
        private int _Wave;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Wave", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Wave
        {
            get { return _Wave; }
            set { _Wave = value; }
        }
        private string _Reward;
        /// <summary>
        /// A two-item reward such as "1:100:5;2:7:1" travels as one length-prefixed UTF-8 string
        /// under tag 2.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Reward", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Reward
        {
            get { return _Reward; }
            set { _Reward = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
