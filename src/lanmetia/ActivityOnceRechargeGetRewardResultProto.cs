/*
 * Protobuf message handled by protobuf-net with an int result at tag 1 and a nested RewardProto at
 * tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityOnceRechargeGetRewardResultProto")]
	public class ActivityOnceRechargeGetRewardResultProto : IExtensible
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
		/// Null unless tag 2 arrives. A null reward and a result of 0 both match their DefaultValue
		/// and are skipped when writing.
		/// </summary>
		private RewardProto _reward;
		[ProtoMember(2, IsRequired = false, Name="reward", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public RewardProto reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		/// <summary>
		/// Holds fields with tags other than 1 and 2, so they survive a read followed by a
		/// re-write.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
