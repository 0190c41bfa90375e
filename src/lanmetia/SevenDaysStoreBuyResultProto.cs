/*
 * Reports a seven-day store purchase. result is required; day, itemId and an optional ItemProto
 * follow and are skipped when zero or null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SevenDaysStoreBuyResultProto")]
	public class SevenDaysStoreBuyResultProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _day;
		[ProtoMember(2, IsRequired = false, Name="day", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		/// <summary>
		/// day and itemId match the keys that SevenDaysStoreItemProto and
		/// SevenDaysStoreNumChangeProto carry at tags 1 and 2, but here they sit at tags 2 and 3.
		/// </summary>
		private int _itemId;
		[ProtoMember(3, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		/// <summary>
		/// Null unless tag 4 arrives.
		/// </summary>
		private ItemProto _item;
		[ProtoMember(4, IsRequired = false, Name="item", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemProto item
		{
			get { return _item; }
			set { _item = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
