/*
 * Protobuf message whose only field, number 1, is a repeated list of SevenDaysStoreItemProto
 * entries; fields it does not know are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SevenDaysStoreInfoProto")]
	public class SevenDaysStoreInfoProto : IExtensible
	{
		/// <summary>
		/// Get-only and created with the message, so the list is never null and deserializing adds
		/// entries to it.
		/// </summary>
		private readonly List<SevenDaysStoreItemProto> _items = new List<SevenDaysStoreItemProto>();
		[ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
		public List<SevenDaysStoreItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
