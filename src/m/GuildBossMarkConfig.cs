/*
 * Pairs a damage amount with a point count as a protobuf-net row under tags 1 to 3.
 */
namespace m
{
    /// <summary>
    /// One row of the guild boss mark table: dealing Damage to the guild boss earns Point points.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GuildBossMarkConfig")]
    public class GuildBossMarkConfig : ProtoBuf.IExtensible
    {
        public GuildBossMarkConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// A double written as a fixed 8-byte field, so damage beyond int's range fits, while Point
        /// beside it stays a 32-bit int.
        /// </summary>
        private double _Damage;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Damage", DataFormat = ProtoBuf.DataFormat.Default)]
        public double Damage
        {
            get { return _Damage; }
            set { _Damage = value; }
        }
        /// <summary>
        /// Varint-encoded; small positive point values take one or two bytes.
        /// </summary>
        private int _Point;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Point", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        /// <summary>
        /// Keeps fields read from the data whose tags this class does not declare, so writing the
        /// row back preserves them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
