/*
 * Describes a monster title row as a protobuf-net contract: an int ID and rarity, name and prefab
 * strings, seven float scaling values and a skill list string. Readers get the raw values and must
 * parse ExtraSkillID themselves, because no member here splits it. The class holds no logic. Every
 * setter stores what it is given with no range check, so a zero multiplier or an empty name passes
 * through unchanged.
 */
namespace m
{
    /// <summary>
    /// One row of the monster prefix table: the title a monster can carry and how it scales the monster. ExtraSkillID lists added skills as "id;id".
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ProfixConfig")]
    public class ProfixConfig : ProtoBuf.IExtensible
    {
        public ProfixConfig() {
		}
		
        /// <summary>
        /// ID at tag 1 is the row key. Tags 1 to 12 identify fields in data that is already
        /// encoded, so changing or reusing a number misreads that data, while renaming a property
        /// does not.
        /// </summary>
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
        private int _PrefixRarity;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"PrefixRarity", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int PrefixRarity
        {
            get { return _PrefixRarity; }
            set { _PrefixRarity = value; }
        }
        private string _AlternativePrefabName;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AlternativePrefabName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AlternativePrefabName
        {
            get { return _AlternativePrefabName; }
            set { _AlternativePrefabName = value; }
        }
        /// <summary>
        /// FixedSize sends each multiplier as a four-byte float with wire type 5, so the key byte
        /// for tag 5 is (5 &lt;&lt; 3) | 5 = 45. A value like 1.5 reads back exactly, but 1.1 comes
        /// back as the nearest float.
        /// </summary>
        private float _PrefixHPMultiplier;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"PrefixHPMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float PrefixHPMultiplier
        {
            get { return _PrefixHPMultiplier; }
            set { _PrefixHPMultiplier = value; }
        }
        private float _PrefixDamageMultiplier;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"PrefixDamageMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float PrefixDamageMultiplier
        {
            get { return _PrefixDamageMultiplier; }
            set { _PrefixDamageMultiplier = value; }
        }
        private float _PrefixCriticalRateMultiplier;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"PrefixCriticalRateMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float PrefixCriticalRateMultiplier
        {
            get { return _PrefixCriticalRateMultiplier; }
            set { _PrefixCriticalRateMultiplier = value; }
        }
        private float _PrefixParryRateMultiplier;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"PrefixParryRateMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float PrefixParryRateMultiplier
        {
            get { return _PrefixParryRateMultiplier; }
            set { _PrefixParryRateMultiplier = value; }
        }
        /// <summary>
        /// Tags 9 and 10 use the same fixed four-byte float format as the multipliers above, and
        /// the code applies none of these values itself.
        /// </summary>
        private float _PrefixExtraCriticalDamage;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"PrefixExtraCriticalDamage", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float PrefixExtraCriticalDamage
        {
            get { return _PrefixExtraCriticalDamage; }
            set { _PrefixExtraCriticalDamage = value; }
        }
        private float _PrefixExtraParryDamage;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"PrefixExtraParryDamage", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float PrefixExtraParryDamage
        {
            get { return _PrefixExtraParryDamage; }
            set { _PrefixExtraParryDamage = value; }
        }
        private float _PrefixSpeedMultiplier;
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"PrefixSpeedMultiplier", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float PrefixSpeedMultiplier
        {
            get { return _PrefixSpeedMultiplier; }
            set { _PrefixSpeedMultiplier = value; }
        }
        /// <summary>
        /// ExtraSkillID at tag 12 is sent length-delimited, with key byte (12 &lt;&lt; 3) | 2 = 98.
        /// It is kept as one raw string and stays null on a hand-built instance until assigned.
        /// </summary>
        private string _ExtraSkillID;
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"ExtraSkillID", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ExtraSkillID
        {
            get { return _ExtraSkillID; }
            set { _ExtraSkillID = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension object keeps tags this class does not declare, so data carrying a tag 13
        /// still round-trips through this type without loss.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
