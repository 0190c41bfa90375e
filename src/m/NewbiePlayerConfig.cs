/*
 * Carries the player rows with the same layout as the monster rows: an int level key at tag 1 and
 * doubles after it, read and written by protobuf-net.
 */
namespace m
{
    /// <summary>
    /// One row of the newbie player table: fixed player stats by player level.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"NewbiePlayerConfig")]
    public class NewbiePlayerConfig : ProtoBuf.IExtensible
    {
        public NewbiePlayerConfig() {
		}
		
        private int _PlayerLevel;
        /// <summary>
        /// IsRequired makes the serializer write the level even when it is 0, so a row for level 0
        /// still carries its key on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PlayerLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PlayerLevel
        {
            get { return _PlayerLevel; }
            set { _PlayerLevel = value; }
        }
        private double _NewbiePlayerHP;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"NewbiePlayerHP", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbiePlayerHP
        {
            get { return _NewbiePlayerHP; }
            set { _NewbiePlayerHP = value; }
        }
        private double _NewbiePlayerDamageAttack;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"NewbiePlayerDamageAttack", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbiePlayerDamageAttack
        {
            get { return _NewbiePlayerDamageAttack; }
            set { _NewbiePlayerDamageAttack = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit implementation keeps the extension hook off the public surface, and the
        /// store behind it is created only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
