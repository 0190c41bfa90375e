/*
 * Protobuf-net response that pairs an int result code under tag 1 with a repeated list of
 * CardBagDetailProto entries under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EnterStoreResponseProto")]
	public class EnterStoreResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Created empty and never replaced, so a response with no tag-2 entries still yields an
		/// empty, non-null list that callers can iterate.
		/// </summary>
		private readonly List<CardBagDetailProto> _cardBagDetailList = new List<CardBagDetailProto>();
		[ProtoMember(2, Name="cardBagDetailList", DataFormat = DataFormat.Default)]
		public List<CardBagDetailProto> cardBagDetailList
		{
			get { return _cardBagDetailList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
