/*
 * Wraps one repeated field of VipGiftItemProto entries under tag 1. The list is created with the
 * object and is only filled, never replaced, so giftList is never null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DailyGiftProto")]
	public class DailyGiftProto : IExtensible
	{
		private readonly List<VipGiftItemProto> _giftList = new List<VipGiftItemProto>();
		[ProtoMember(1, Name="giftList", DataFormat = DataFormat.Default)]
		public List<VipGiftItemProto> giftList
		{
			get { return _giftList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
