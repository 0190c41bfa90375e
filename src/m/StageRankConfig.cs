/*
 * Holds one row of the stage rank table as a protobuf-net contract with no logic of its own. Each
 * property wraps a private field and is bound to a fixed wire tag, so the serializer matches
 * values by tag, not by property name or order. Splitting ContainingBigStageID or the reward
 * strings is left to whatever code reads the row. Tags the class does not declare are kept in
 * extensionObject, so reading a row and writing it back loses none of them.
 */
namespace m
{
    /// <summary>
    /// One row of the stage rank (difficulty level) table. ContainingBigStageID lists its big stages as "id;id;..."; each bonus reward is one "type:id:num" item.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"StageRankConfig")]
    public class StageRankConfig : ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds each row through this parameterless constructor, so every field
        /// stays zero or null until its tag is read.
        /// </summary>
        public StageRankConfig() {
		}
		
        private int _RankID;
        /// <summary>
        /// The tag number, not Name, identifies the value on the wire: renumbering it would load
        /// stored rows into the wrong field. TwosComplement writes a plain varint, so 5 takes one
        /// byte and any negative value takes ten.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RankID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RankID
        {
            get { return _RankID; }
            set { _RankID = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Icon;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private int _DifficultyBase;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"DifficultyBase", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int DifficultyBase
        {
            get { return _DifficultyBase; }
            set { _DifficultyBase = value; }
        }
        private int _DifficultyBaseDMode;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"DifficultyBaseDMode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int DifficultyBaseDMode
        {
            get { return _DifficultyBaseDMode; }
            set { _DifficultyBaseDMode = value; }
        }
        private int _RebornNeededBase;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"RebornNeededBase", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RebornNeededBase
        {
            get { return _RebornNeededBase; }
            set { _RebornNeededBase = value; }
        }
        private int _RebornTimesNeededBaseDMode;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"RebornTimesNeededBaseDMode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RebornTimesNeededBaseDMode
        {
            get { return _RebornTimesNeededBaseDMode; }
            set { _RebornTimesNeededBaseDMode = value; }
        }
        private string _ContainingBigStageID;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"ContainingBigStageID", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ContainingBigStageID
        {
            get { return _ContainingBigStageID; }
            set { _ContainingBigStageID = value; }
        }
        private string _BonusStarNumRewardItem1;
        /// <summary>
        /// The three bonus rewards are separate string tags 9 to 11, not a repeated field, so a
        /// fourth needs a new property under an unused tag such as 12.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"BonusStarNumRewardItem1", DataFormat = ProtoBuf.DataFormat.Default)]
        public string BonusStarNumRewardItem1
        {
            get { return _BonusStarNumRewardItem1; }
            set { _BonusStarNumRewardItem1 = value; }
        }
        private string _BonusStarNumRewardItem2;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"BonusStarNumRewardItem2", DataFormat = ProtoBuf.DataFormat.Default)]
        public string BonusStarNumRewardItem2
        {
            get { return _BonusStarNumRewardItem2; }
            set { _BonusStarNumRewardItem2 = value; }
        }
        private string _BonusStarNumRewardItem3;
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"BonusStarNumRewardItem3", DataFormat = ProtoBuf.DataFormat.Default)]
        public string BonusStarNumRewardItem3
        {
            get { return _BonusStarNumRewardItem3; }
            set { _BonusStarNumRewardItem3 = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so only an IExtensible reference reaches it; the
        /// helper creates the store in the ref field only when createIfMissing is true and none
        /// exists yet.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
