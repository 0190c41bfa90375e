/*
 * Uses the same single repeated tag and item type as SevenDaysInfoProto, so the bytes of either
 * class decode into the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SevenDaysReachProto")]
	public class SevenDaysReachProto : IExtensible
	{
		/// <summary>
		/// Entries are added to this same list on read, in wire order.
		/// </summary>
		private readonly List<SevenDaysTargetItemProto> _items = new List<SevenDaysTargetItemProto>();
		[ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
		public List<SevenDaysTargetItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
