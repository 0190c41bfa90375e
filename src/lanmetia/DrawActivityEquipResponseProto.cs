/*
 * Returns a result code and, under tag 2, a single RewardProto sub-message despite the field name
 * itemList. It is a nested message, not a repeated field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DrawActivityEquipResponseProto")]
	public class DrawActivityEquipResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Null by default and omitted when null, so callers must null-check it after decoding a
		/// message that lacked tag 2.
		/// </summary>
		private RewardProto _itemList;
		[ProtoMember(2, IsRequired = false, Name="itemList", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public RewardProto itemList
		{
			get { return _itemList; }
			set { _itemList = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
