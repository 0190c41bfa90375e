/*
 * Groups a store's contents as a protobuf-net message: a store type plus separate readonly lists
 * of card bags and items, both filled in place on reading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreProto")]
	public class StoreProto : IExtensible
	{
		private int _storeType;
		[ProtoMember(1, IsRequired = false, Name="storeType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int storeType
		{
			get { return _storeType; }
			set { _storeType = value; }
		}

		/// <summary>
		/// Each entry is written as a length-delimited nested StoreCardBagProto; an empty list
		/// writes nothing.
		/// </summary>
		private readonly List<StoreCardBagProto> _cardBags = new List<StoreCardBagProto>();
		[ProtoMember(2, Name="cardBags", DataFormat = DataFormat.Default)]
		public List<StoreCardBagProto> cardBags
		{
			get { return _cardBags; }
		}

		private readonly List<StoreItemProto> _items = new List<StoreItemProto>();
		[ProtoMember(3, Name="items", DataFormat = DataFormat.Default)]
		public List<StoreItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
