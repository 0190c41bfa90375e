/*
 * Protobuf message handled by protobuf-net describing one entry: int id, a nested ItemProto, and
 * five varint ints (price, originalPrice, maxNum, currentNum and serverRestNum) at tags 3 to 7.
 * The class does no arithmetic between these counts; it only stores what is decoded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivitySeckillItemProto")]
	public class ActivitySeckillItemProto : IExtensible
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
		/// Null when tag 2 is absent; otherwise written as a length-delimited nested message.
		/// </summary>
		private ItemProto _item;
		[ProtoMember(2, IsRequired = false, Name="item", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemProto item
		{
			get { return _item; }
			set { _item = value; }
		}

		/// <summary>
		/// A varint after key byte 24 (tag 3, wire type 0). For example, 300 is written as 0xAC
		/// 0x02, so the field takes three bytes in all, while 0 is not written.
		/// </summary>
		private int _price;
		[ProtoMember(3, IsRequired = false, Name="price", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		private int _originalPrice;
		[ProtoMember(4, IsRequired = false, Name="originalPrice", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int originalPrice
		{
			get { return _originalPrice; }
			set { _originalPrice = value; }
		}

		private int _maxNum;
		[ProtoMember(5, IsRequired = false, Name="maxNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		private int _currentNum;
		[ProtoMember(6, IsRequired = false, Name="currentNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentNum
		{
			get { return _currentNum; }
			set { _currentNum = value; }
		}

		/// <summary>
		/// A separate tag from currentNum and maxNum, decoded independently of them. A 0 here and a
		/// missing tag read back the same.
		/// </summary>
		private int _serverRestNum;
		[ProtoMember(7, IsRequired = false, Name="serverRestNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int serverRestNum
		{
			get { return _serverRestNum; }
			set { _serverRestNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
