/*
 * Reply holding a result code and the granted ItemProto entries. It has the same layout as
 * BackyardMineShowRewardProto but its own contract name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BackyardMineGetRewardProto")]
	public class BackyardMineGetRewardProto : IExtensible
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
		/// Pre-created readonly list that is empty when no items are sent and is appended to during
		/// deserialization.
		/// </summary>
		private readonly List<ItemProto> _itemList = new List<ItemProto>();
		[ProtoMember(2, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
