/*
 * Describes one small stage as a protobuf-net contract: an int ID key, a name, a boss ID, a
 * monster level, challenge and progress counts, a drop group ID, a terrain string and a packed
 * enemy list. The boss, drop group and enemy IDs refer to other rows by number only, so this class
 * cannot tell whether those rows exist. Construction sets nothing: ints start at 0 and strings at
 * null until they are assigned or read from data.
 */
namespace m
{
    /// <summary>
    /// One row of the small stage table. AvailableEnemyID lists the monster IDs that spawn there as "id;id;...".
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SmallStageConfig")]
    public class SmallStageConfig : ProtoBuf.IExtensible
    {
        public SmallStageConfig() {
		}
		
        private int _ID;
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
        /// <summary>
        /// BossID is written even when it is 0, because of IsRequired, so a value of 0 is sent and
        /// read back as 0.
        /// </summary>
        private int _BossID;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"BossID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BossID
        {
            get { return _BossID; }
            set { _BossID = value; }
        }
        private int _MonsterLevel;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"MonsterLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int MonsterLevel
        {
            get { return _MonsterLevel; }
            set { _MonsterLevel = value; }
        }
        private int _ChallengeTimes;
        /// <summary>
        /// ChallengeTimes and Progress are plain ints taken from data; this class neither counts
        /// nor updates them.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"ChallengeTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ChallengeTimes
        {
            get { return _ChallengeTimes; }
            set { _ChallengeTimes = value; }
        }
        private int _Progress;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Progress", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Progress
        {
            get { return _Progress; }
            set { _Progress = value; }
        }
        private int _RelatedDropGroupID;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"RelatedDropGroupID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RelatedDropGroupID
        {
            get { return _RelatedDropGroupID; }
            set { _RelatedDropGroupID = value; }
        }
        private string _Terrain;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"Terrain", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Terrain
        {
            get { return _Terrain; }
            set { _Terrain = value; }
        }
        private string _AvailableEnemyID;
        /// <summary>
        /// AvailableEnemyID at tag 9 is stored raw. A three-entry list such as 101;102;103 is 11
        /// UTF-8 bytes, plus a one-byte length and the key byte (9 &lt;&lt; 3) | 2 = 74.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"AvailableEnemyID", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AvailableEnemyID
        {
            get { return _AvailableEnemyID; }
            set { _AvailableEnemyID = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
