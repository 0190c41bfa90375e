/*
 * Holds seven 64-bit values (hp, damage, reduceDamage, CriX, CriDamage, blockX and blockDamage) as
 * protobuf fields 1 to 7. All are optional varints left out when they are 0.
 * WeaponAbilityChangeProto, by contrast, sends changes as IntIntProto pairs.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponAbilityProto")]
	public class WeaponAbilityProto : IExtensible
	{
		private long _hp;
		/// <summary>
		/// As a varint, a small positive value such as 300 takes two bytes, and a negative value
		/// takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="hp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long hp
		{
			get { return _hp; }
			set { _hp = value; }
		}

		private long _damage;
		[ProtoMember(2, IsRequired = false, Name="damage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		private long _reduceDamage;
		[ProtoMember(3, IsRequired = false, Name="reduceDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long reduceDamage
		{
			get { return _reduceDamage; }
			set { _reduceDamage = value; }
		}

		private long _CriX;
		/// <summary>
		/// The wire identifies fields by number, and Name only sets the contract name. Renaming the
		/// C# property therefore leaves the encoding unchanged, but changing the number breaks it.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="CriX", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long CriX
		{
			get { return _CriX; }
			set { _CriX = value; }
		}

		private long _CriDamage;
		[ProtoMember(5, IsRequired = false, Name="CriDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long CriDamage
		{
			get { return _CriDamage; }
			set { _CriDamage = value; }
		}

		private long _blockX;
		/// <summary>
		/// blockX and blockDamage follow the same rule as the other fields here: a value of 0 is
		/// skipped, so a reader sees 0 when the field is missing.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="blockX", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long blockX
		{
			get { return _blockX; }
			set { _blockX = value; }
		}

		private long _blockDamage;
		[ProtoMember(7, IsRequired = false, Name="blockDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long blockDamage
		{
			get { return _blockDamage; }
			set { _blockDamage = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
