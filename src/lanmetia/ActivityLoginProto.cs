/*
 * Protobuf message handled by protobuf-net: int mainID as tag 1 and a repeated
 * ActivityLoginItemProto as tag 2. Fields it does not know are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityLoginProto")]
	public class ActivityLoginProto : IExtensible
	{
		private int _mainID;
		[ProtoMember(1, IsRequired = false, Name="mainID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mainID
		{
			get { return _mainID; }
			set { _mainID = value; }
		}

		/// <summary>
		/// The list is readonly with only a getter, so protobuf-net fills it by calling Add.
		/// Deserializing into an instance that already holds items appends to them rather than
		/// replacing them.
		/// </summary>
		private readonly List<ActivityLoginItemProto> _itemList = new List<ActivityLoginItemProto>();
		[ProtoMember(2, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ActivityLoginItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
