/*
 * Protobuf message handled by protobuf-net: int mainID at tag 1 and a repeated
 * ActivitySingleChargeItemProto at tag 2, each entry carrying its own id, rechargeNum, state and
 * reward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityOnceRechargeProto")]
	public class ActivityOnceRechargeProto : IExtensible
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
		/// Readonly and exposed without a setter; protobuf-net appends decoded entries to it. An
		/// empty list means no tag 2 entries were read.
		/// </summary>
		private readonly List<ActivitySingleChargeItemProto> _singleChargeItemList = new List<ActivitySingleChargeItemProto>();
		[ProtoMember(2, Name="singleChargeItemList", DataFormat = DataFormat.Default)]
		public List<ActivitySingleChargeItemProto> singleChargeItemList
		{
			get { return _singleChargeItemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
