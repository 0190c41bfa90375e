/*
 * Defines the largest row type here: one piece of equipment as protobuf-net reads it. A row holds
 * integer keys and counts, seven float combat stats, delimited strings for gem slots and set
 * partners, display text and enchant bounds. Integers are written as varints, floats as four-byte
 * fixed values and strings with a length prefix, each under its own field number from 1 to 22.
 * Fields 16 and up need a two-byte key, and numbers missing from this list are kept in the
 * extension object.
 */
namespace m
{
    /// <summary>
    /// One row of the equipment table. GemSlots lists the colour of each of the four gem slots as "c1;c2;c3;c4"; SetInfo lists set partners as "equipmentID:attributeType:value;...".
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipmentConfig")]
    public class EquipmentConfig : ProtoBuf.IExtensible
    {
        public EquipmentConfig() {
		}
		
        private int _ID;
        /// <summary>
        /// ID is field 1. RealID in field 2 is a second, independent integer, and the class sets no
        /// relation between the two.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _RealID;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RealID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RealID
        {
            get { return _RealID; }
            set { _RealID = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _ItemType;
        /// <summary>
        /// ItemType stays an int with no enum, so any value deserializes without error.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ItemType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        private string _Aptitude;
        /// <summary>
        /// Aptitude is kept as text, not as a number. This class never parses or checks it.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Aptitude", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Aptitude
        {
            get { return _Aptitude; }
            set { _Aptitude = value; }
        }
        private int _CrackID;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"CrackID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CrackID
        {
            get { return _CrackID; }
            set { _CrackID = value; }
        }
        private int _NeedCrackNum;
        /// <summary>
        /// NeedCrackNum and StartRaise are plain counts in fields 7 and 8. Zero is written like any
        /// other value, since the members are required.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"NeedCrackNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int NeedCrackNum
        {
            get { return _NeedCrackNum; }
            set { _NeedCrackNum = value; }
        }
        private int _StartRaise;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"StartRaise", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StartRaise
        {
            get { return _StartRaise; }
            set { _StartRaise = value; }
        }
        private float _HP;
        /// <summary>
        /// The combat stats use FixedSize, so each float takes exactly four bytes after a one-byte
        /// key. For example, field 9 gets the key 77, from (9 &lt;&lt; 3) | 5.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"HP", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float HP
        {
            get { return _HP; }
            set { _HP = value; }
        }
        private float _Damage;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"Damage", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float Damage
        {
            get { return _Damage; }
            set { _Damage = value; }
        }
        private float _DamageReduction;
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"DamageReduction", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float DamageReduction
        {
            get { return _DamageReduction; }
            set { _DamageReduction = value; }
        }
        private float _CriticalRate;
        /// <summary>
        /// CriticalRate and ParryRate are floats with no clamp. Any float, including a negative
        /// one, is stored as given.
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"CriticalRate", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float CriticalRate
        {
            get { return _CriticalRate; }
            set { _CriticalRate = value; }
        }
        private float _CriticalDamage;
        [ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"CriticalDamage", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float CriticalDamage
        {
            get { return _CriticalDamage; }
            set { _CriticalDamage = value; }
        }
        private float _ParryRate;
        [ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"ParryRate", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float ParryRate
        {
            get { return _ParryRate; }
            set { _ParryRate = value; }
        }
        private float _ParryDamage;
        [ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"ParryDamage", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float ParryDamage
        {
            get { return _ParryDamage; }
            set { _ParryDamage = value; }
        }
        private string _GemSlots;
        /// <summary>
        /// Field 16 is the first with a two-byte key: (16 &lt;&lt; 3) | 2 is 130, which needs two
        /// varint bytes. For "1;2;0;3", splitting on ';' gives four slot colours in slot order.
        /// </summary>
        [ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"GemSlots", DataFormat = ProtoBuf.DataFormat.Default)]
        public string GemSlots
        {
            get { return _GemSlots; }
            set { _GemSlots = value; }
        }
        private string _SetInfo;
        /// <summary>
        /// For "2001:3:50;2002:3:80", splitting on ';' and then ':' gives two partners, each with
        /// an equipment ID, attribute type and value. This class neither splits nor validates the
        /// string.
        /// </summary>
        [ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"SetInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public string SetInfo
        {
            get { return _SetInfo; }
            set { _SetInfo = value; }
        }
        private string _ClickEffectPrefabName;
        /// <summary>
        /// ClickEffectPrefabName is only a string here. Nothing in this class loads or checks it.
        /// </summary>
        [ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"ClickEffectPrefabName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ClickEffectPrefabName
        {
            get { return _ClickEffectPrefabName; }
            set { _ClickEffectPrefabName = value; }
        }
        private float _EnchantEffectPercentageFloor;
        /// <summary>
        /// The floor and ceiling are independent fields 19 and 20. Nothing here keeps the floor at
        /// or below the ceiling.
        /// </summary>
        [ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"EnchantEffectPercentageFloor", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float EnchantEffectPercentageFloor
        {
            get { return _EnchantEffectPercentageFloor; }
            set { _EnchantEffectPercentageFloor = value; }
        }
        private float _EnchantEffectPercentageCeiling;
        [ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"EnchantEffectPercentageCeiling", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float EnchantEffectPercentageCeiling
        {
            get { return _EnchantEffectPercentageCeiling; }
            set { _EnchantEffectPercentageCeiling = value; }
        }
        private int _SpecialEffectNo;
        /// <summary>
        /// SpecialEffectNo is an int paired with the float SpecialEffectValue in field 22. The
        /// class ties no meaning to either one.
        /// </summary>
        [ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"SpecialEffectNo", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int SpecialEffectNo
        {
            get { return _SpecialEffectNo; }
            set { _SpecialEffectNo = value; }
        }
        private float _SpecialEffectValue;
        [ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"SpecialEffectValue", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float SpecialEffectValue
        {
            get { return _SpecialEffectValue; }
            set { _SpecialEffectValue = value; }
        }
        /// <summary>
        /// Holds wire fields outside 1 to 22 so that rewriting a row keeps them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
