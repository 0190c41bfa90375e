/*
 * Describes one seven-day store slot: the day and itemId it belongs to, an optional ItemProto, a
 * price and originalPrice, and maxNum and currentNum counts. Every field is optional, so zero
 * values and a null item are left out of the output and read back as zero or null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SevenDaysStoreItemProto")]
	public class SevenDaysStoreItemProto : IExtensible
	{
		private int _day;
		[ProtoMember(1, IsRequired = false, Name="day", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _itemId;
		[ProtoMember(2, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		/// <summary>
		/// Sits at tag 3, between itemId and price. It is skipped when null, so a slot can arrive
		/// with its ids but no item.
		/// </summary>
		private ItemProto _item;
		[ProtoMember(3, IsRequired = false, Name="item", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemProto item
		{
			get { return _item; }
			set { _item = value; }
		}

		private int _price;
		[ProtoMember(4, IsRequired = false, Name="price", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		/// <summary>
		/// No rule here ties price to originalPrice or currentNum to maxNum; each is stored as
		/// sent.
		/// </summary>
		private int _originalPrice;
		[ProtoMember(5, IsRequired = false, Name="originalPrice", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int originalPrice
		{
			get { return _originalPrice; }
			set { _originalPrice = value; }
		}

		private int _maxNum;
		[ProtoMember(6, IsRequired = false, Name="maxNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		private int _currentNum;
		[ProtoMember(7, IsRequired = false, Name="currentNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentNum
		{
			get { return _currentNum; }
			set { _currentNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
