/*
 * Protobuf-net message with an int result code under tag 1 and a repeated list of ItemProto
 * rewards under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="FirstRewardProto")]
	public class FirstRewardProto : IExtensible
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
		/// Read-only and created empty, so it is never null. Decoded items are appended in the
		/// order they appear on the wire.
		/// </summary>
		private readonly List<ItemProto> _rewardItemList = new List<ItemProto>();
		[ProtoMember(2, Name="rewardItemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardItemList
		{
			get { return _rewardItemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
