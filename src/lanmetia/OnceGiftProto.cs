/*
 * Lists gifts as a repeated field of VipGiftItemProto, each written as its own tag-1 sub-message;
 * an empty list puts nothing on the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="OnceGiftProto")]
	public class OnceGiftProto : IExtensible
	{
		private readonly List<VipGiftItemProto> _gifts = new List<VipGiftItemProto>();
		[ProtoMember(1, Name="gifts", DataFormat = DataFormat.Default)]
		public List<VipGiftItemProto> gifts
		{
			get { return _gifts; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
