/*
 * Describes one item for sale in a store as a protobuf-net message of seventeen optional fields:
 * id, name and description, purchase limit and timer, current and original price, a multi-buy
 * count and price, sales text, status, icon strings, background id, total buy count and priority.
 * Its field numbers match StoreCardBagProto up to 6 and differ from field 7 on, so the two
 * messages cannot be read as each other.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreItemProto")]
	public class StoreItemProto : IExtensible
	{
		/// <summary>
		/// Optional like every field here: an item id of 0 is left off the wire and cannot be told
		/// apart from an absent one.
		/// </summary>
		private int _itemId;
		[ProtoMember(1, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _desc = "";
		[ProtoMember(3, IsRequired = false, Name="desc", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _buyNumLeft;
		[ProtoMember(4, IsRequired = false, Name="buyNumLeft", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyNumLeft
		{
			get { return _buyNumLeft; }
			set { _buyNumLeft = value; }
		}

		private long _buyTimeLeft;
		[ProtoMember(5, IsRequired = false, Name="buyTimeLeft", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long buyTimeLeft
		{
			get { return _buyTimeLeft; }
			set { _buyTimeLeft = value; }
		}

		private int _refreshType;
		[ProtoMember(6, IsRequired = false, Name="refreshType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int refreshType
		{
			get { return _refreshType; }
			set { _refreshType = value; }
		}

		/// <summary>
		/// price and originalPrice are separate fields with no relation enforced here. For example,
		/// price 80 and originalPrice 100 both travel as written, and a 0 for either is simply
		/// omitted.
		/// </summary>
		private int _price;
		[ProtoMember(7, IsRequired = false, Name="price", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		private int _originalPrice;
		[ProtoMember(8, IsRequired = false, Name="originalPrice", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int originalPrice
		{
			get { return _originalPrice; }
			set { _originalPrice = value; }
		}

		/// <summary>
		/// multiBuyNum and multiBuyPrice form a pair that the sender sets independently, with no
		/// check here.
		/// </summary>
		private int _multiBuyNum;
		[ProtoMember(9, IsRequired = false, Name="multiBuyNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int multiBuyNum
		{
			get { return _multiBuyNum; }
			set { _multiBuyNum = value; }
		}

		private int _multiBuyPrice;
		[ProtoMember(10, IsRequired = false, Name="multiBuyPrice", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int multiBuyPrice
		{
			get { return _multiBuyPrice; }
			set { _multiBuyPrice = value; }
		}

		private string _salesInfo = "";
		[ProtoMember(11, IsRequired = false, Name="salesInfo", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string salesInfo
		{
			get { return _salesInfo; }
			set { _salesInfo = value; }
		}

		private int _status;
		[ProtoMember(12, IsRequired = false, Name="status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// There is no iconType field in this message, so iconName sits at field 13 here but at 14
		/// in StoreCardBagProto.
		/// </summary>
		private string _iconName = "";
		[ProtoMember(13, IsRequired = false, Name="iconName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string iconName
		{
			get { return _iconName; }
			set { _iconName = value; }
		}

		private string _iconBorder = "";
		[ProtoMember(14, IsRequired = false, Name="iconBorder", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string iconBorder
		{
			get { return _iconBorder; }
			set { _iconBorder = value; }
		}

		private int _bgId;
		[ProtoMember(15, IsRequired = false, Name="bgId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bgId
		{
			get { return _bgId; }
			set { _bgId = value; }
		}

		private int _buyNumTotal;
		[ProtoMember(16, IsRequired = false, Name="buyNumTotal", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyNumTotal
		{
			get { return _buyNumTotal; }
			set { _buyNumTotal = value; }
		}

		/// <summary>
		/// Highest field number used in this message is 17; reusing any of 1 to 17 for a different
		/// meaning would clash with existing data.
		/// </summary>
		private int _priority;
		[ProtoMember(17, IsRequired = false, Name="priority", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int priority
		{
			get { return _priority; }
			set { _priority = value; }
		}

		/// <summary>
		/// Holds fields with undeclared numbers so they round-trip through this class.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
