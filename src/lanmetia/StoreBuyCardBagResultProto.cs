/*
 * Reports a card bag purchase as a protobuf-net message: a required result code, the product id,
 * the number of purchases left and the card ids received.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreBuyCardBagResultProto")]
	public class StoreBuyCardBagResultProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _productId;
		[ProtoMember(2, IsRequired = false, Name="productId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int productId
		{
			get { return _productId; }
			set { _productId = value; }
		}

		private int _buyNumLeft;
		[ProtoMember(3, IsRequired = false, Name="buyNumLeft", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyNumLeft
		{
			get { return _buyNumLeft; }
			set { _buyNumLeft = value; }
		}

		/// <summary>
		/// Not packed, so each card id gets its own tag. An empty list writes nothing, and repeated
		/// ids are kept in the order sent.
		/// </summary>
		private readonly List<int> _cardIds = new List<int>();
		[ProtoMember(4, Name="cardIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> cardIds
		{
			get { return _cardIds; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
