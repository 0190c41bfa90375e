/*
 * Stores one floor row of the secret place table as a protobuf-net contract: the floor key, two
 * alternative enemy IDs, level and difficulty ints, a double energy value and a gem string. Both
 * IDs are always present on the wire, because IsRequired writes them even when they are 0, so an
 * ID of 0 arrives as 0 and not as absent.
 */
namespace m
{
    /// <summary>
    /// One row of the secret place table: the enemy of floor FloorID (a monster when EnemyID is above 0, else the boss BossID) and its rewards. AvailableGem is "0" when no gem can drop.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SecretPlaceInfoConfig")]
    public class SecretPlaceInfoConfig : ProtoBuf.IExtensible
    {
        public SecretPlaceInfoConfig() {
		}
		
        private int _FloorID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"FloorID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int FloorID
        {
            get { return _FloorID; }
            set { _FloorID = value; }
        }
        private int _EnemyID;
        /// <summary>
        /// EnemyID and BossID are separate tags, 2 and 3, and nothing here stops a row from setting
        /// both above 0.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"EnemyID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int EnemyID
        {
            get { return _EnemyID; }
            set { _EnemyID = value; }
        }
        private int _BossID;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"BossID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BossID
        {
            get { return _BossID; }
            set { _BossID = value; }
        }
        private int _EnemyLevel;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"EnemyLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int EnemyLevel
        {
            get { return _EnemyLevel; }
            set { _EnemyLevel = value; }
        }
        private int _EnemyDifficulty;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"EnemyDifficulty", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int EnemyDifficulty
        {
            get { return _EnemyDifficulty; }
            set { _EnemyDifficulty = value; }
        }
        private double _Energy;
        /// <summary>
        /// Energy is a double in eight fixed bytes, so a value of 1.5 round-trips exactly.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Energy", DataFormat = ProtoBuf.DataFormat.Default)]
        public double Energy
        {
            get { return _Energy; }
            set { _Energy = value; }
        }
        private string _AvailableGem;
        /// <summary>
        /// AvailableGem is a string rather than an int, so either a single ID or longer text fits.
        /// Parsing it is left to callers.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"AvailableGem", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AvailableGem
        {
            get { return _AvailableGem; }
            set { _AvailableGem = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
