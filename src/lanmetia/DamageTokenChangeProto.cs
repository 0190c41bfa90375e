/*
 * Carries a single int, damageToken, under tag 1 as a plain varint. Zero is not written, and a
 * negative value encodes as ten bytes because the format is two's complement rather than zigzag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DamageTokenChangeProto")]
	public class DamageTokenChangeProto : IExtensible
	{
		private int _damageToken;
		[ProtoMember(1, IsRequired = false, Name="damageToken", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int damageToken
		{
			get { return _damageToken; }
			set { _damageToken = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
