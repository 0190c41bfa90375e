/*
 * Holds one row of stats keyed by monster level, shaped as a protobuf-net contract so that a table
 * of such rows can be read from binary data. The serializer builds each instance with the
 * parameterless constructor and then assigns each tagged property through its setter. Any field
 * missing from the data keeps 0. Tags this class does not declare go into the extension object and
 * are written back out when the row is serialized again.
 */
namespace m
{
    /// <summary>
    /// One row of the newbie monster table: fixed monster stats by monster level.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"NewbieMonsterConfig")]
    public class NewbieMonsterConfig : ProtoBuf.IExtensible
    {
        public NewbieMonsterConfig() {
		}
		
        private int _MonsterLevel;
        /// <summary>
        /// TwosComplement writes tag 1 as a plain varint: level 5 is one byte after the key byte
        /// 0x08, while a negative level would take ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"MonsterLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int MonsterLevel
        {
            get { return _MonsterLevel; }
            set { _MonsterLevel = value; }
        }
        private double _NewbieMonsterHP;
        /// <summary>
        /// A double always takes eight bytes on the wire, so tags 2 to 5 cost the same whether a
        /// stat is 0 or very large.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"NewbieMonsterHP", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbieMonsterHP
        {
            get { return _NewbieMonsterHP; }
            set { _NewbieMonsterHP = value; }
        }
        private double _NewbieMonsterDamageAttack;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"NewbieMonsterDamageAttack", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbieMonsterDamageAttack
        {
            get { return _NewbieMonsterDamageAttack; }
            set { _NewbieMonsterDamageAttack = value; }
        }
        private double _NewbieMonsterCritialLevel;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"NewbieMonsterCritialLevel", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbieMonsterCritialLevel
        {
            get { return _NewbieMonsterCritialLevel; }
            set { _NewbieMonsterCritialLevel = value; }
        }
        private double _NewbieMonsterParryLevel;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"NewbieMonsterParryLevel", DataFormat = ProtoBuf.DataFormat.Default)]
        public double NewbieMonsterParryLevel
        {
            get { return _NewbieMonsterParryLevel; }
            set { _NewbieMonsterParryLevel = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
