/*
 * Groups MysteryStoneInfoProto entries in one repeated field, msInfo, with each written as a
 * separate tag-1 sub-message in list order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MysteryStoneProto")]
	public class MysteryStoneProto : IExtensible
	{
		/// <summary>
		/// An empty list sends nothing, and readers get an empty list, never null.
		/// </summary>
		private readonly List<MysteryStoneInfoProto> _msInfo = new List<MysteryStoneInfoProto>();
		[ProtoMember(1, Name="msInfo", DataFormat = DataFormat.Default)]
		public List<MysteryStoneInfoProto> msInfo
		{
			get { return _msInfo; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
