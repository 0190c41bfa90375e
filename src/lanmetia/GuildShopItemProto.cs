/*
 * Describes one shop entry as a protobuf-net message: an int shopType and id, a list of ItemProto
 * costs, one ItemProto reward, and the counters buyNum, remainNum, totalNum and guildLevel. It is
 * the element type of the itemList fields in GuildShopProto and GuildShopBuyResponseProto. Every
 * int is a plain varint, and 0 is its unwritten default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildShopItemProto")]
	public class GuildShopItemProto : IExtensible
	{
		private int _shopType;
		[ProtoMember(1, IsRequired = false, Name="shopType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int shopType
		{
			get { return _shopType; }
			set { _shopType = value; }
		}

		private int _id;
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// More than one cost can apply at once. The list is never null, entries read from the wire
		/// are appended, and callers fill it with Add because there is no setter.
		/// </summary>
		private readonly List<ItemProto> _cost = new List<ItemProto>();
		[ProtoMember(3, Name="cost", DataFormat = DataFormat.Default)]
		public List<ItemProto> cost
		{
			get { return _cost; }
		}

		private ItemProto _reward;
		[ProtoMember(4, IsRequired = false, Name="reward", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemProto reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private int _buyNum;
		[ProtoMember(5, IsRequired = false, Name="buyNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyNum
		{
			get { return _buyNum; }
			set { _buyNum = value; }
		}

		/// <summary>
		/// buyNum, remainNum and totalNum are separate fields, and nothing here keeps remainNum
		/// equal to totalNum minus buyNum; a reader gets exactly what the sender wrote.
		/// </summary>
		private int _remainNum;
		[ProtoMember(6, IsRequired = false, Name="remainNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int remainNum
		{
			get { return _remainNum; }
			set { _remainNum = value; }
		}

		private int _totalNum;
		[ProtoMember(7, IsRequired = false, Name="totalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int totalNum
		{
			get { return _totalNum; }
			set { _totalNum = value; }
		}

		private int _guildLevel;
		[ProtoMember(8, IsRequired = false, Name="guildLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int guildLevel
		{
			get { return _guildLevel; }
			set { _guildLevel = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
