/*
 * Holds a protobuf-net message listing WeaponProto entries in repeated field 1 and an optional
 * IntValuesProto in field 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponsProto")]
	public class WeaponsProto : IExtensible
	{
		/// <summary>
		/// Readonly list that decoding appends to, so an empty message yields an empty list and a
		/// reused instance accumulates entries.
		/// </summary>
		private readonly List<WeaponProto> _weapons = new List<WeaponProto>();
		[ProtoMember(1, Name="weapons", DataFormat = DataFormat.Default)]
		public List<WeaponProto> weapons
		{
			get { return _weapons; }
		}

		private IntValuesProto _equippedIds;
		/// <summary>
		/// Null when field 2 is absent, and not written while null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="equippedIds", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public IntValuesProto equippedIds
		{
			get { return _equippedIds; }
			set { _equippedIds = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
