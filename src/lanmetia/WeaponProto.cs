/*
 * Holds one weapon as a protobuf-net message of 22 fields: a required int id, ints lv, rank and
 * raise, a bool equipped, long and float stat values, six int inlay slots, a repeated list of
 * WeaponEnchantProto and an optional nested AlchemyAttributeProto. Only id is always written.
 * Every optional scalar equal to its default is skipped, and on read a missing one keeps its
 * default, so 0, false and 0f cannot be told from absent. WeaponsProto carries a list of these,
 * and the explicit IExtensible member keeps any field numbers this class does not define.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponProto")]
	public class WeaponProto : IExtensible
	{
		private int _id;
		/// <summary>
		/// Required, so it is the only field written even when 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _lv;
		[ProtoMember(2, IsRequired = false, Name="lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}

		private bool _equipped;
		/// <summary>
		/// A bool with DataFormat.Default goes out as a varint 1 when true; false equals the
		/// default and is not written.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="equipped", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool equipped
		{
			get { return _equipped; }
			set { _equipped = value; }
		}

		private int _rank;
		[ProtoMember(4, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private int _raise;
		[ProtoMember(5, IsRequired = false, Name="raise", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int raise
		{
			get { return _raise; }
			set { _raise = value; }
		}

		private long _hp;
		/// <summary>
		/// The long stats use TwosComplement, a plain varint: small positive values are short, but
		/// any negative value costs ten bytes.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="hp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long hp
		{
			get { return _hp; }
			set { _hp = value; }
		}

		private long _clickDamage;
		[ProtoMember(7, IsRequired = false, Name="clickDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long clickDamage
		{
			get { return _clickDamage; }
			set { _clickDamage = value; }
		}

		private long _reduceDamage;
		[ProtoMember(8, IsRequired = false, Name="reduceDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long reduceDamage
		{
			get { return _reduceDamage; }
			set { _reduceDamage = value; }
		}

		private float _secondDamage;
		/// <summary>
		/// Floats with DataFormat.Default are sent as a fixed four bytes whatever their size; 0f is
		/// skipped as the default.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name="secondDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(float))]
		public float secondDamage
		{
			get { return _secondDamage; }
			set { _secondDamage = value; }
		}

		private float _recoverHp;
		[ProtoMember(10, IsRequired = false, Name="recoverHp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(float))]
		public float recoverHp
		{
			get { return _recoverHp; }
			set { _recoverHp = value; }
		}

		private long _CriX;
		/// <summary>
		/// Field 11; CriX, CriDamage, blockX and blockDamage share the same long varint encoding as
		/// hp.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name="CriX", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long CriX
		{
			get { return _CriX; }
			set { _CriX = value; }
		}

		private long _CriDamage;
		[ProtoMember(12, IsRequired = false, Name="CriDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long CriDamage
		{
			get { return _CriDamage; }
			set { _CriDamage = value; }
		}

		private long _blockX;
		[ProtoMember(13, IsRequired = false, Name="blockX", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long blockX
		{
			get { return _blockX; }
			set { _blockX = value; }
		}

		private long _blockDamage;
		[ProtoMember(14, IsRequired = false, Name="blockDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long blockDamage
		{
			get { return _blockDamage; }
			set { _blockDamage = value; }
		}

		private int _inlay1;
		/// <summary>
		/// Six inlay slots at numbers 15 to 20, in slot order; a slot holding 0 is left off the
		/// wire and reads back as 0.
		/// </summary>
		[ProtoMember(15, IsRequired = false, Name="inlay1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay1
		{
			get { return _inlay1; }
			set { _inlay1 = value; }
		}

		private int _inlay2;
		[ProtoMember(16, IsRequired = false, Name="inlay2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay2
		{
			get { return _inlay2; }
			set { _inlay2 = value; }
		}

		private int _inlay3;
		[ProtoMember(17, IsRequired = false, Name="inlay3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay3
		{
			get { return _inlay3; }
			set { _inlay3 = value; }
		}

		private int _inlay4;
		[ProtoMember(18, IsRequired = false, Name="inlay4", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay4
		{
			get { return _inlay4; }
			set { _inlay4 = value; }
		}

		private int _inlay5;
		[ProtoMember(19, IsRequired = false, Name="inlay5", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay5
		{
			get { return _inlay5; }
			set { _inlay5 = value; }
		}

		private int _inlay6;
		[ProtoMember(20, IsRequired = false, Name="inlay6", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay6
		{
			get { return _inlay6; }
			set { _inlay6 = value; }
		}

		/// <summary>
		/// Readonly with only a getter, so the serializer adds decoded items to this same list.
		/// Deserialising into an existing instance appends to what it already holds, and callers
		/// change the list's contents rather than replacing it.
		/// </summary>
		private readonly List<WeaponEnchantProto> _enchant = new List<WeaponEnchantProto>();
		/// <summary>
		/// Repeated field 21 with no IsRequired: an empty list writes nothing and reads back as an
		/// empty list, never null.
		/// </summary>
		[ProtoMember(21, Name="enchant", DataFormat = DataFormat.Default)]
		public List<WeaponEnchantProto> enchant
		{
			get { return _enchant; }
		}

		private AlchemyAttributeProto _alchemyAttribute;
		/// <summary>
		/// Null unless field 22 arrived; while null it is not written.
		/// </summary>
		[ProtoMember(22, IsRequired = false, Name="alchemyAttribute", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AlchemyAttributeProto alchemyAttribute
		{
			get { return _alchemyAttribute; }
			set { _alchemyAttribute = value; }
		}

		/// <summary>
		/// Holds unrecognised fields read from the wire so they are written back out unchanged; the
		/// method below creates it lazily.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
