/*
 * Holds one config row as a protobuf-net message of three required fields: the ints RankFrom and
 * RankTo and a string Reward.
 */
namespace m
{
    /// <summary>
    /// One row of the arena reward table: the reward for ranks RankFrom to RankTo, as "type:id:num;...".
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ArenaRewardConfig")]
    public class ArenaRewardConfig : ProtoBuf.IExtensible
    {
        public ArenaRewardConfig() {
		}
		
        /// <summary>
        /// Nothing here checks that RankFrom is not above RankTo or that rows do not overlap; both
        /// ints are written even at 0.
        /// </summary>
        private int _RankFrom;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RankFrom", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RankFrom
        {
            get { return _RankFrom; }
            set { _RankFrom = value; }
        }
        private int _RankTo;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RankTo", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RankTo
        {
            get { return _RankTo; }
            set { _RankTo = value; }
        }
        /// <summary>
        /// Kept as one raw string; this class does not split or validate it, and it is null in a
        /// row built in code until set.
        /// </summary>
        private string _Reward;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Reward", DataFormat = ProtoBuf.DataFormat.Default)]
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
