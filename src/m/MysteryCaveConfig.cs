/*
 * Pairs a floor level with a reward string as a two-field protobuf-net row.
 */
namespace m
{
    /// <summary>
    /// One row of the mystery cave table: what the floors from Level up may give, as "type:id:num;...".
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MysteryCaveConfig")]
    public class MysteryCaveConfig : ProtoBuf.IExtensible
    {
        public MysteryCaveConfig() {
		}
		
        /// <summary>
        /// Nothing here requires Level values to be unique or sorted.
        /// </summary>
        private int _Level;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// Kept as one raw string that nothing here splits or checks, so an empty string
        /// deserializes as empty text.
        /// </summary>
        private string _GoodsReward;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GoodsReward", DataFormat = ProtoBuf.DataFormat.Default)]
        public string GoodsReward
        {
            get { return _GoodsReward; }
            set { _GoodsReward = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
