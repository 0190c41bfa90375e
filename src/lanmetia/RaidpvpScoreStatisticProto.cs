/*
 * Protobuf-net message with no declared fields; whatever arrives is held in the extension object
 * and written out again on serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RaidpvpScoreStatisticProto")]
	public class RaidpvpScoreStatisticProto : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
