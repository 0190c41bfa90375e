/*
 * A reply holding a required result, a weaponId and a list of WeaponEnchantProto entries as fields
 * 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponEnchantAllRefreshProto")]
	public class WeaponEnchantAllRefreshProto : IExtensible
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

		/// <summary>
		/// Decoding appends entries to this list, so reusing an instance that already has entries
		/// would mix old and new entries.
		/// </summary>
		private readonly List<WeaponEnchantProto> _enchant = new List<WeaponEnchantProto>();
		[ProtoMember(3, Name="enchant", DataFormat = DataFormat.Default)]
		public List<WeaponEnchantProto> enchant
		{
			get { return _enchant; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
