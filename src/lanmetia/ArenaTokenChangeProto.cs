/*
 * Carries a single arenaToken integer under tag 1. It decodes to 0 when the field is omitted, and
 * unknown tags go to the extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ArenaTokenChangeProto")]
	public class ArenaTokenChangeProto : IExtensible
	{
		private int _arenaToken;
		[ProtoMember(1, IsRequired = false, Name="arenaToken", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int arenaToken
		{
			get { return _arenaToken; }
			set { _arenaToken = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
