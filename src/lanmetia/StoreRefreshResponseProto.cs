/*
 * Answers a store refresh as a protobuf-net message: a required result code, the store id and the
 * refreshed RefreshItemProto list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreRefreshResponseProto")]
	public class StoreRefreshResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _storeId;
		[ProtoMember(2, IsRequired = false, Name="storeId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int storeId
		{
			get { return _storeId; }
			set { _storeId = value; }
		}

		/// <summary>
		/// Readonly list filled by appending during reading. Deserializing into a reused instance
		/// adds the new items after the old ones.
		/// </summary>
		private readonly List<RefreshItemProto> _items = new List<RefreshItemProto>();
		[ProtoMember(3, Name="items", DataFormat = DataFormat.Default)]
		public List<RefreshItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
