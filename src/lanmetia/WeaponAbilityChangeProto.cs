/*
 * Wraps a list of IntIntProto pairs named changes as protobuf field 1 and carries nothing else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponAbilityChangeProto")]
	public class WeaponAbilityChangeProto : IExtensible
	{
		/// <summary>
		/// The list is getter-only and filled by appending during decode. An empty list sends no
		/// bytes.
		/// </summary>
		private readonly List<IntIntProto> _changes = new List<IntIntProto>();
		[ProtoMember(1, Name="changes", DataFormat = DataFormat.Default)]
		public List<IntIntProto> changes
		{
			get { return _changes; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
