/*
 * Describes one chapter row as protobuf-net serializes it: identity, display name, difficulty,
 * several integer thresholds and the small stage list, kept as one delimited string. Every member
 * is required and bound to a field number from 1 to 9. Stored data maps back by those numbers, not
 * by property order. Fields the class does not declare survive through the extension object.
 */
namespace m
{
    /// <summary>
    /// One row of the big stage table: a chapter and the small stages it holds, as "id;id;..." in play order.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"BigStageConfig")]
    public class BigStageConfig : ProtoBuf.IExtensible
    {
        public BigStageConfig() {
		}
		
        private int _ID;
        /// <summary>
        /// All integer members here use varint encoding, so small non-negative values stay short.
        /// For example, 300 takes two bytes after the key.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Difficulty;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Difficulty", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Difficulty
        {
            get { return _Difficulty; }
            set { _Difficulty = value; }
        }
        private int _RebornNeededBonus;
        /// <summary>
        /// RebornNeededBonus and BossIDDMode are plain integers with no range check. Any int,
        /// including zero or a negative value, is stored as given.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"RebornNeededBonus", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RebornNeededBonus
        {
            get { return _RebornNeededBonus; }
            set { _RebornNeededBonus = value; }
        }
        private int _BossIDDMode;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"BossIDDMode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BossIDDMode
        {
            get { return _BossIDDMode; }
            set { _BossIDDMode = value; }
        }
        private string _ContainingSmallStage;
        /// <summary>
        /// Kept as one string and never split in this class. For "1001;1002;1003", splitting on ';'
        /// gives three stage IDs in order. A trailing ';' would add an empty last entry.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"ContainingSmallStage", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ContainingSmallStage
        {
            get { return _ContainingSmallStage; }
            set { _ContainingSmallStage = value; }
        }
        private int _StarNumThreshold1;
        /// <summary>
        /// The three star thresholds are separate required fields 7, 8 and 9. Nothing here keeps
        /// them in ascending order.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"StarNumThreshold1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StarNumThreshold1
        {
            get { return _StarNumThreshold1; }
            set { _StarNumThreshold1 = value; }
        }
        private int _StarNumThreshold2;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"StarNumThreshold2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StarNumThreshold2
        {
            get { return _StarNumThreshold2; }
            set { _StarNumThreshold2 = value; }
        }
        private int _StarNumThreshold3;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"StarNumThreshold3", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StarNumThreshold3
        {
            get { return _StarNumThreshold3; }
            set { _StarNumThreshold3 = value; }
        }
        /// <summary>
        /// Keeps wire fields whose numbers are not 1 to 9, so reading and rewriting a row does not
        /// drop them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
