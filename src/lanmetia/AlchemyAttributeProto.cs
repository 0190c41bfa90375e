/*
 * Protobuf message handled by protobuf-net carrying eight int stats at tags 1 to 8: HP, damageATK,
 * damageReduction, criticalRate, criticalDamage, parryRate, parryDamage and curBreakRank. Each is
 * optional with a DefaultValue of 0, so only nonzero stats are written and a missing stat reads
 * back as 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AlchemyAttributeProto")]
	public class AlchemyAttributeProto : IExtensible
	{
		/// <summary>
		/// TwosComplement writes a plain varint. For example, 1000 becomes 0xE8 0x07 after key byte
		/// 8, while -1 takes ten bytes.
		/// </summary>
		private int _HP;
		[ProtoMember(1, IsRequired = false, Name="HP", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int HP
		{
			get { return _HP; }
			set { _HP = value; }
		}

		private int _damageATK;
		[ProtoMember(2, IsRequired = false, Name="damageATK", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int damageATK
		{
			get { return _damageATK; }
			set { _damageATK = value; }
		}

		private int _damageReduction;
		[ProtoMember(3, IsRequired = false, Name="damageReduction", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int damageReduction
		{
			get { return _damageReduction; }
			set { _damageReduction = value; }
		}

		/// <summary>
		/// Held as a whole number. This class does no scaling or range checking, so any value the
		/// sender writes, including a negative one, is kept.
		/// </summary>
		private int _criticalRate;
		[ProtoMember(4, IsRequired = false, Name="criticalRate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int criticalRate
		{
			get { return _criticalRate; }
			set { _criticalRate = value; }
		}

		private int _criticalDamage;
		[ProtoMember(5, IsRequired = false, Name="criticalDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int criticalDamage
		{
			get { return _criticalDamage; }
			set { _criticalDamage = value; }
		}

		private int _parryRate;
		[ProtoMember(6, IsRequired = false, Name="parryRate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int parryRate
		{
			get { return _parryRate; }
			set { _parryRate = value; }
		}

		private int _parryDamage;
		[ProtoMember(7, IsRequired = false, Name="parryDamage", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int parryDamage
		{
			get { return _parryDamage; }
			set { _parryDamage = value; }
		}

		/// <summary>
		/// Decoded independently of the stats above; nothing here links it to them.
		/// </summary>
		private int _curBreakRank;
		[ProtoMember(8, IsRequired = false, Name="curBreakRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curBreakRank
		{
			get { return _curBreakRank; }
			set { _curBreakRank = value; }
		}

		/// <summary>
		/// Keeps any tags beyond 1 to 8, so they survive a read followed by a re-write.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
