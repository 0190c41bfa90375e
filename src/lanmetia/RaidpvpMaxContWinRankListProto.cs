/*
 * Protobuf-net message with no declared fields; the extension object stores whatever is received
 * and writes it back when serialized.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RaidpvpMaxContWinRankListProto")]
	public class RaidpvpMaxContWinRankListProto : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
