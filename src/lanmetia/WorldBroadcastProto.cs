/*
 * Holds a protobuf-net message carrying a repeated list of BroadcastProto in field 1 and nothing
 * else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WorldBroadcastProto")]
	public class WorldBroadcastProto : IExtensible
	{
		/// <summary>
		/// Readonly list the serializer appends to. A fresh instance starts with an empty list, so
		/// a message with no entries still gives a usable list.
		/// </summary>
		private readonly List<BroadcastProto> _broadcasts = new List<BroadcastProto>();
		[ProtoMember(1, Name="broadcasts", DataFormat = DataFormat.Default)]
		public List<BroadcastProto> broadcasts
		{
			get { return _broadcasts; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
