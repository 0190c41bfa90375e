/*
 * Holds a protobuf-net message of three fields, read and written by field number: a required int
 * result, an optional int weaponId and an optional nested WeaponEnchantProto. The explicit
 * IExtensible member keeps any fields this class does not define, so they survive a read followed
 * by a write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponEnchantRefreshProto")]
	public class WeaponEnchantRefreshProto : IExtensible
	{
		private int _result;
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

		private WeaponEnchantProto _enchant;
		/// <summary>
		/// Null until field 3 arrives and not written while null, so a reader must check it before
		/// use.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="enchant", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WeaponEnchantProto enchant
		{
			get { return _enchant; }
			set { _enchant = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
