/*
 * Stores a fixed set of boss stats keyed by NewbieBossID as a protobuf-net row: hit points, attack
 * and two rates, all doubles under tags 2 to 5. The class only holds these numbers; applying them
 * is up to the code that reads the row.
 */
namespace m
{
    /// <summary>
    /// One row of the newbie boss table: fixed stats that replace the scaled ones of boss NewbieBossID while the player is new.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"NewbieBossConfig")]
    public class NewbieBossConfig : ProtoBuf.IExtensible
    {
        public NewbieBossConfig() {
		}
		
        /// <summary>
        /// A varint-encoded int; the class does not link it to any other row.
        /// </summary>
        private int _NewbieBossID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"NewbieBossID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int NewbieBossID
        {
            get { return _NewbieBossID; }
            set { _NewbieBossID = value; }
        }
        /// <summary>
        /// Doubles go out as fixed 8-byte fields, so each of the four stats adds 9 bytes to a row:
        /// one byte of key and eight of value.
        /// </summary>
        private double _NewbieBossHP;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"NewbieBossHP", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbieBossHP
        {
            get { return _NewbieBossHP; }
            set { _NewbieBossHP = value; }
        }
        private double _NewbieBossDamageAttack;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"NewbieBossDamageAttack", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbieBossDamageAttack
        {
            get { return _NewbieBossDamageAttack; }
            set { _NewbieBossDamageAttack = value; }
        }
        /// <summary>
        /// The rate fields carry no range check; whether 0.25 or 25 means a quarter depends on the
        /// data and the code that reads it.
        /// </summary>
        private double _NewbieBossCriticalRate;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"NewbieBossCriticalRate", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbieBossCriticalRate
        {
            get { return _NewbieBossCriticalRate; }
            set { _NewbieBossCriticalRate = value; }
        }
        private double _NewbieBossParryRate;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"NewbieBossParryRate", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbieBossParryRate
        {
            get { return _NewbieBossParryRate; }
            set { _NewbieBossParryRate = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
