/*
 * Protobuf message handled by protobuf-net for one entry: int id, rechargeNum and state at tags 1
 * to 3, and a nested RewardProto at tag 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivitySingleChargeItemProto")]
	public class ActivitySingleChargeItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _rechargeNum;
		[ProtoMember(2, IsRequired = false, Name="rechargeNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rechargeNum
		{
			get { return _rechargeNum; }
			set { _rechargeNum = value; }
		}

		/// <summary>
		/// A plain int with no enum behind it in this class, so any decoded value is accepted as it
		/// is. The DefaultValue is 0, which is not written.
		/// </summary>
		private int _state;
		[ProtoMember(3, IsRequired = false, Name="state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Null until tag 4 is read; a null reward is omitted on write.
		/// </summary>
		private RewardProto _reward;
		[ProtoMember(4, IsRequired = false, Name="reward", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public RewardProto reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
