/*
 * Wraps a list of ItemProto as repeated field 1, the same wire layout as HangupItemNumChangeProto,
 * so either type can decode the other's bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ItemsProto")]
	public class ItemsProto : IExtensible
	{
		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
