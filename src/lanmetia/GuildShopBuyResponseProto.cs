/*
 * Carries the reply to a shop purchase: a result code, the id and type as plain varints, one
 * optional ItemProto reward and a repeated list of GuildShopItemProto entries. Scalars at 0 and a
 * null reward are skipped when written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildShopBuyResponseProto")]
	public class GuildShopBuyResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _id;
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private ItemProto _reward;
		[ProtoMember(3, IsRequired = false, Name="reward", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemProto reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private int _type;
		[ProtoMember(4, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// This reference is read-only and has no setter, so protobuf-net appends each decoded
		/// entry to this same list. Merging into an existing instance therefore adds to the entries
		/// already there instead of replacing them, and an empty list writes nothing.
		/// </summary>
		private readonly List<GuildShopItemProto> _itemList = new List<GuildShopItemProto>();
		[ProtoMember(5, Name="itemList", DataFormat = DataFormat.Default)]
		public List<GuildShopItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
