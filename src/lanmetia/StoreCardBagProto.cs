/*
 * Describes one card bag offered in a store as a protobuf-net message with nineteen numbered
 * fields: ids, display strings, purchase limits and a timer, prices for single and multi draws,
 * status, icon data, priority and a list of card ids to show. Every scalar is optional, so a field
 * that holds its default is left off the wire and a reader gets that default back. Strings start
 * as empty rather than null, so a fresh instance matches its DefaultValue checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreCardBagProto")]
	public class StoreCardBagProto : IExtensible
	{
		private int _cardBagId;
		[ProtoMember(1, IsRequired = false, Name="cardBagId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cardBagId
		{
			get { return _cardBagId; }
			set { _cardBagId = value; }
		}

		/// <summary>
		/// Initialized to the same empty string given in DefaultValue, so a new instance writes
		/// nothing for this field.
		/// </summary>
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

		/// <summary>
		/// A long varint; with TwosComplement a negative value takes ten bytes instead of using
		/// zigzag encoding.
		/// </summary>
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

		private int _consumeItemId;
		[ProtoMember(7, IsRequired = false, Name="consumeItemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int consumeItemId
		{
			get { return _consumeItemId; }
			set { _consumeItemId = value; }
		}

		private int _diamondPrice;
		[ProtoMember(8, IsRequired = false, Name="diamondPrice", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamondPrice
		{
			get { return _diamondPrice; }
			set { _diamondPrice = value; }
		}

		/// <summary>
		/// multiDrawNum and multiDrawPrice travel as separate fields. Nothing in this class ties
		/// one to the other, so a receiver gets whatever pair the sender set, including 0 for
		/// either.
		/// </summary>
		private int _multiDrawNum;
		[ProtoMember(9, IsRequired = false, Name="multiDrawNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int multiDrawNum
		{
			get { return _multiDrawNum; }
			set { _multiDrawNum = value; }
		}

		private int _multiDrawPrice;
		[ProtoMember(10, IsRequired = false, Name="multiDrawPrice", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int multiDrawPrice
		{
			get { return _multiDrawPrice; }
			set { _multiDrawPrice = value; }
		}

		/// <summary>
		/// Free text sent as a length-prefixed UTF-8 field, like the other strings here.
		/// </summary>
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

		private int _iconType;
		[ProtoMember(13, IsRequired = false, Name="iconType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iconType
		{
			get { return _iconType; }
			set { _iconType = value; }
		}

		private string _iconName = "";
		[ProtoMember(14, IsRequired = false, Name="iconName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string iconName
		{
			get { return _iconName; }
			set { _iconName = value; }
		}

		private string _iconBorder = "";
		[ProtoMember(15, IsRequired = false, Name="iconBorder", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string iconBorder
		{
			get { return _iconBorder; }
			set { _iconBorder = value; }
		}

		private int _bgId;
		[ProtoMember(16, IsRequired = false, Name="bgId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bgId
		{
			get { return _bgId; }
			set { _bgId = value; }
		}

		/// <summary>
		/// buyNumTotal and buyNumLeft at field 4 are independent. This class does not check that
		/// the left count stays within the total.
		/// </summary>
		private int _buyNumTotal;
		[ProtoMember(17, IsRequired = false, Name="buyNumTotal", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyNumTotal
		{
			get { return _buyNumTotal; }
			set { _buyNumTotal = value; }
		}

		private int _priority;
		[ProtoMember(18, IsRequired = false, Name="priority", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int priority
		{
			get { return _priority; }
			set { _priority = value; }
		}

		/// <summary>
		/// Readonly and not packed: each card id gets its own tag, order is kept and duplicates are
		/// not removed.
		/// </summary>
		private readonly List<int> _showCards = new List<int>();
		[ProtoMember(19, Name="showCards", DataFormat = DataFormat.TwosComplement)]
		public List<int> showCards
		{
			get { return _showCards; }
		}

		/// <summary>
		/// Keeps fields with numbers not declared above, so they survive a read followed by a
		/// rewrite.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
