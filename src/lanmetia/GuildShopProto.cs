/*
 * Groups GuildShopItemProto entries under one int type, with type as field 1 and the list as field
 * 2. Each entry carries its own shopType, and nothing here checks that it agrees with type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildShopProto")]
	public class GuildShopProto : IExtensible
	{
		private int _type;
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Never null; decoded entries are appended to it.
		/// </summary>
		private readonly List<GuildShopItemProto> _itemList = new List<GuildShopItemProto>();
		[ProtoMember(2, Name="itemList", DataFormat = DataFormat.Default)]
		public List<GuildShopItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
