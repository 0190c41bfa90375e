/*
 * Reports a store item purchase as a protobuf-net message holding a required result code plus the
 * store id and store item id, the latter two omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreBuyItemResponseProto")]
	public class StoreBuyItemResponseProto : IExtensible
	{
		/// <summary>
		/// Serialized even when 0 because of IsRequired.
		/// </summary>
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

		private int _storeItemId;
		[ProtoMember(3, IsRequired = false, Name="storeItemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int storeItemId
		{
			get { return _storeItemId; }
			set { _storeItemId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
