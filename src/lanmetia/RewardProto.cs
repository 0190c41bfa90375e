/*
 * Wraps a repeated list of RewardItemProto entries under tag 1, each written as its own
 * length-prefixed sub-message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RewardProto")]
	public class RewardProto : IExtensible
	{
		/// <summary>
		/// The getter-only list is filled in place on read, so decoding into a reused instance
		/// appends to the old items.
		/// </summary>
		private readonly List<RewardItemProto> _items = new List<RewardItemProto>();
		[ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
		public List<RewardItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
