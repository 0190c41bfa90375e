/*
 * Fills the personInfo field of BattleDetailInfoProto with nine doubles, two ints, and two
 * repeated lists of BattleWeaponProto and BattleRetinueProto, under tags 1 to 13. Only tag 1 is
 * required, so it is always serialized. The rest drop out when they equal 0 or are empty lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The player's fighting values at the battle, with the weapons and retinues taken into it.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BattlePersonInfoProto")]
	public class BattlePersonInfoProto : IExtensible
	{
		/// <summary>
		/// Marked IsRequired with no DefaultValue, so protobuf-net writes tag 1 even when its value
		/// is 0, unlike every other member here.
		/// </summary>
		private double _HP;
		[ProtoMember(1, IsRequired = true, Name="HP", DataFormat = DataFormat.Default)]
		public double HP
		{
			get { return _HP; }
			set { _HP = value; }
		}

		/// <summary>
		/// DefaultValue(0D) is the double zero. A clickDamage of 0.0 is omitted, as is any of the
		/// doubles below when it equals 0.
		/// </summary>
		private double _clickDamage;
		[ProtoMember(2, IsRequired = false, Name="clickDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double clickDamage
		{
			get { return _clickDamage; }
			set { _clickDamage = value; }
		}

		private double _reduceDamage;
		[ProtoMember(3, IsRequired = false, Name="reduceDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double reduceDamage
		{
			get { return _reduceDamage; }
			set { _reduceDamage = value; }
		}

		private double _secondDamage;
		[ProtoMember(4, IsRequired = false, Name="secondDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double secondDamage
		{
			get { return _secondDamage; }
			set { _secondDamage = value; }
		}

		private double _recoverHP;
		[ProtoMember(5, IsRequired = false, Name="recoverHP", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double recoverHP
		{
			get { return _recoverHP; }
			set { _recoverHP = value; }
		}

		/// <summary>
		/// criX and criDamage, like blockX and blockDamage, are independent doubles, and this class
		/// enforces no relation between them.
		/// </summary>
		private double _criX;
		[ProtoMember(6, IsRequired = false, Name="criX", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double criX
		{
			get { return _criX; }
			set { _criX = value; }
		}

		private double _criDamage;
		[ProtoMember(7, IsRequired = false, Name="criDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double criDamage
		{
			get { return _criDamage; }
			set { _criDamage = value; }
		}

		private double _blockX;
		[ProtoMember(8, IsRequired = false, Name="blockX", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double blockX
		{
			get { return _blockX; }
			set { _blockX = value; }
		}

		private double _blockDamage;
		[ProtoMember(9, IsRequired = false, Name="blockDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double blockDamage
		{
			get { return _blockDamage; }
			set { _blockDamage = value; }
		}

		/// <summary>
		/// Tags 10 and 11 are varint ints with a default of 0, so they are written only when
		/// nonzero.
		/// </summary>
		private int _lv;
		[ProtoMember(10, IsRequired = false, Name="lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}

		private int _reborns;
		[ProtoMember(11, IsRequired = false, Name="reborns", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int reborns
		{
			get { return _reborns; }
			set { _reborns = value; }
		}

		/// <summary>
		/// Getter-only list created with the object. Weapons decoded from tag 12 are appended, so
		/// the list is empty, never null, when none are sent.
		/// </summary>
		private readonly List<BattleWeaponProto> _battleWeaponInfo = new List<BattleWeaponProto>();
		[ProtoMember(12, Name="battleWeaponInfo", DataFormat = DataFormat.Default)]
		public List<BattleWeaponProto> battleWeaponInfo
		{
			get { return _battleWeaponInfo; }
		}

		/// <summary>
		/// Tag 13 follows the same append-on-read rule for BattleRetinueProto entries. Both lists
		/// keep the order the sender wrote.
		/// </summary>
		private readonly List<BattleRetinueProto> _battleRetinueInfo = new List<BattleRetinueProto>();
		[ProtoMember(13, Name="battleRetinueInfo", DataFormat = DataFormat.Default)]
		public List<BattleRetinueProto> battleRetinueInfo
		{
			get { return _battleRetinueInfo; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
