/*
 * Message carrying only a repeated list of ItemProto under field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CliffMountainShowRewardProto")]
	public class CliffMountainShowRewardProto : IExtensible
	{
		/// <summary>
		/// Never null: the list exists from construction, and deserialization appends to it.
		/// </summary>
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
