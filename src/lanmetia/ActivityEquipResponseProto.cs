/*
 * A response message with an int, two strings, four ints and a repeated ItemProto list at tags 1
 * to 8, read and written by protobuf-net. All scalars are optional and omitted at their defaults,
 * so an instance with only default scalars serializes to just its list items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityEquipResponseProto")]
	public class ActivityEquipResponseProto : IExtensible
	{
		private int _tabID;
		[ProtoMember(1, IsRequired = false, Name="tabID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tabID
		{
			get { return _tabID; }
			set { _tabID = value; }
		}

		/// <summary>
		/// The time-like values arrive as strings and are passed along unparsed. An empty string is
		/// the default and is not written.
		/// </summary>
		private string _startTime = "";
		[ProtoMember(2, IsRequired = false, Name="startTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		private string _endTime = "";
		[ProtoMember(3, IsRequired = false, Name="endTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		/// <summary>
		/// The two cost ints are kept apart under tags 4 and 5, and nothing here checks their sign
		/// or size.
		/// </summary>
		private int _drawCost;
		[ProtoMember(4, IsRequired = false, Name="drawCost", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int drawCost
		{
			get { return _drawCost; }
			set { _drawCost = value; }
		}

		private int _refreshCost;
		[ProtoMember(5, IsRequired = false, Name="refreshCost", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int refreshCost
		{
			get { return _refreshCost; }
			set { _refreshCost = value; }
		}

		/// <summary>
		/// specialItemNum and specialItemTotalNum are independent ints. No code here keeps the
		/// first at or below the second.
		/// </summary>
		private int _specialItemNum;
		[ProtoMember(6, IsRequired = false, Name="specialItemNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int specialItemNum
		{
			get { return _specialItemNum; }
			set { _specialItemNum = value; }
		}

		private int _specialItemTotalNum;
		[ProtoMember(7, IsRequired = false, Name="specialItemTotalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int specialItemTotalNum
		{
			get { return _specialItemTotalNum; }
			set { _specialItemTotalNum = value; }
		}

		/// <summary>
		/// This readonly list is filled in place on read, and each ItemProto is written as its own
		/// length-prefixed entry under tag 8.
		/// </summary>
		private readonly List<ItemProto> _itemList = new List<ItemProto>();
		[ProtoMember(8, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
