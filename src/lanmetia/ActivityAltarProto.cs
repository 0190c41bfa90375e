/*
 * Holds a repeated ActivityAltarItemProto under tag 1 as a single protobuf-net message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityAltarProto")]
	public class ActivityAltarProto : IExtensible
	{
		/// <summary>
		/// The list reference is read-only, so callers fill it with Add or Clear rather than by
		/// assignment. Deserialization appends to whatever the list already holds.
		/// </summary>
		private readonly List<ActivityAltarItemProto> _itemList = new List<ActivityAltarItemProto>();
		[ProtoMember(1, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ActivityAltarItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
