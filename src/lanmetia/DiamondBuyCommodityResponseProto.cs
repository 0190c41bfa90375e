/*
 * Describes a purchase outcome as a result code, an item id and an item count, under protobuf-net
 * tags 1 to 3. Zero values are not sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DiamondBuyCommodityResponseProto")]
	public class DiamondBuyCommodityResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _itemID;
		[ProtoMember(2, IsRequired = false, Name="itemID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemID
		{
			get { return _itemID; }
			set { _itemID = value; }
		}

		/// <summary>
		/// Stored as a double, which protobuf-net writes as a fixed eight-byte field, so a count of
		/// 5 takes the same eight bytes as 5,000,000.
		/// </summary>
		private double _itemNum;
		[ProtoMember(3, IsRequired = false, Name="itemNum", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double itemNum
		{
			get { return _itemNum; }
			set { _itemNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
