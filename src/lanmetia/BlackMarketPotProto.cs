/*
 * Describes one black-market pot as a protobuf-net message: an id, the ItemProto it holds, a price
 * and a hit flag. It appears both singly and in lists inside BlackMarketProto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BlackMarketPotProto")]
	public class BlackMarketPotProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Left null when no item is sent; protobuf-net writes nothing for a null member, so
		/// consumers must check before reading it.
		/// </summary>
		private ItemProto _item;
		[ProtoMember(2, IsRequired = false, Name="item", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemProto item
		{
			get { return _item; }
			set { _item = value; }
		}

		private int _price;
		[ProtoMember(3, IsRequired = false, Name="price", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		/// <summary>
		/// False is the default and is not written, so only a true isHit adds bytes to the message.
		/// </summary>
		private bool _isHit;
		[ProtoMember(4, IsRequired = false, Name="isHit", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isHit
		{
			get { return _isHit; }
			set { _isHit = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
