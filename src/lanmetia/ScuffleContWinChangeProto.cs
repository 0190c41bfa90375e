/*
 * Declares no fields, so it serializes to zero bytes; any tags it receives are kept only in the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ScuffleContWinChangeProto")]
	public class ScuffleContWinChangeProto : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
