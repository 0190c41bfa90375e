/*
 * Carries only a list of ItemProto entries as repeated field 1. An empty list encodes to nothing,
 * and decoding appends items to the read-only list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="HangupItemNumChangeProto")]
	public class HangupItemNumChangeProto : IExtensible
	{
		private readonly List<ItemProto> _itemList = new List<ItemProto>();
		[ProtoMember(1, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
