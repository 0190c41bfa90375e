/*
 * Holds a protobuf-net message whose eight fields match WeaponLevelChangeProto number for number:
 * a required result, the ints weaponId, level, rank, raise and deltaRaise, then nested
 * WeaponAbilityProto and WeaponEnchantProto. Because the layouts are identical, the same bytes
 * would decode into either class, so the receiving code picks the type. Properties are plain
 * get/set over backing fields, and the explicit IExtensible member keeps unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponRaiseChangeProto")]
	public class WeaponRaiseChangeProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Required: written even at 0, unlike the five optional ints that follow.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _weaponId;
		[ProtoMember(2, IsRequired = false, Name="weaponId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int weaponId
		{
			get { return _weaponId; }
			set { _weaponId = value; }
		}

		/// <summary>
		/// level, rank and raise each drop out of the message when 0 and read back as 0 when
		/// absent.
		/// </summary>
		private int _level;
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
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

		private int _deltaRaise;
		/// <summary>
		/// A negative delta is valid for int but costs ten bytes as a varint; 0 is not sent.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="deltaRaise", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int deltaRaise
		{
			get { return _deltaRaise; }
			set { _deltaRaise = value; }
		}

		private WeaponAbilityProto _newWeaponAbility;
		/// <summary>
		/// Both nested messages stay null unless their field arrives and are skipped on write while
		/// null, so check them before use.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name="newWeaponAbility", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WeaponAbilityProto newWeaponAbility
		{
			get { return _newWeaponAbility; }
			set { _newWeaponAbility = value; }
		}

		private WeaponEnchantProto _newEnchant;
		[ProtoMember(8, IsRequired = false, Name="newEnchant", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WeaponEnchantProto newEnchant
		{
			get { return _newEnchant; }
			set { _newEnchant = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
