/*
 * Holds one retinue's full state as a protobuf-net message for reading and writing the wire
 * format. Each property maps to a fixed field tag. Only id is always written; every other scalar
 * is skipped when it equals its declared default of zero, so a reader that finds a tag missing
 * leaves that field at zero. Nested data comes through the runes list of IntIntProto entries and
 * an optional GodhoodsProto. Unknown tags read from the wire are kept in the extension object and
 * written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueProto")]
	public class RetinueProto : IExtensible
	{
		/// <summary>
		/// Tag 1 is marked required, so it is written even when zero. The TwosComplement format
		/// makes it a plain varint, where a negative id costs ten bytes.
		/// </summary>
		private int _id;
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

		/// <summary>
		/// exp is a double with the Default format, so it travels as a fixed eight-byte value
		/// rather than a varint. 0.0 matches the declared default and is not written.
		/// </summary>
		private double _exp;
		[ProtoMember(3, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private int _rank;
		[ProtoMember(4, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private int _star;
		[ProtoMember(5, IsRequired = false, Name="star", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}

		/// <summary>
		/// hp and the other long stats use plain varints: a value of 300 takes two bytes, while any
		/// negative value takes ten.
		/// </summary>
		private long _hp;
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

		/// <summary>
		/// secondDamage and recoverHp are floats sent as fixed four-byte values. They keep about
		/// seven significant digits, fewer than the double exp.
		/// </summary>
		private float _secondDamage;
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

		/// <summary>
		/// The list is readonly and has only a getter, so deserializing adds each tag-15 entry to
		/// this same instance. Reading into an object that already holds runes appends rather than
		/// replaces, and an empty list writes nothing.
		/// </summary>
		private readonly List<IntIntProto> _runes = new List<IntIntProto>();
		[ProtoMember(15, Name="runes", DataFormat = DataFormat.Default)]
		public List<IntIntProto> runes
		{
			get { return _runes; }
		}

		/// <summary>
		/// Null by default and skipped on write while null. After a read it stays null unless tag
		/// 16 was present, so callers must check it before use.
		/// </summary>
		private GodhoodsProto _godhoods;
		[ProtoMember(16, IsRequired = false, Name="godhoods", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GodhoodsProto godhoods
		{
			get { return _godhoods; }
			set { _godhoods = value; }
		}

		private int _specialRetinueId;
		[ProtoMember(17, IsRequired = false, Name="specialRetinueId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int specialRetinueId
		{
			get { return _specialRetinueId; }
			set { _specialRetinueId = value; }
		}

		private int _specialWeaponId;
		[ProtoMember(18, IsRequired = false, Name="specialWeaponId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int specialWeaponId
		{
			get { return _specialWeaponId; }
			set { _specialWeaponId = value; }
		}

		/// <summary>
		/// Created lazily to hold fields whose tags this class does not declare, so those fields
		/// survive a read followed by a write.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Extensible.GetExtensionObject returns the stored extension, creating it first only when
		/// createIfMissing is true; otherwise it can return null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
