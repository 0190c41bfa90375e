/*
 * Purchase report message holding an item name, a count and a price, all optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalkingDataOnPurchaseProto")]
	public class TalkingDataOnPurchaseProto : IExtensible
	{
		private string _item = "";
		/// <summary>
		/// item starts equal to its DefaultValue, so an unset name is omitted and reads back as
		/// that initial value, never null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="item", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string item
		{
			get { return _item; }
			set { _item = value; }
		}

		private int _itemNumber;
		[ProtoMember(2, IsRequired = false, Name="itemNumber", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemNumber
		{
			get { return _itemNumber; }
			set { _itemNumber = value; }
		}

		private double _price;
		/// <summary>
		/// price is a fixed 8-byte binary double rather than a decimal, so amounts with cents may
		/// not be stored exactly.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="price", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double price
		{
			get { return _price; }
			set { _price = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
