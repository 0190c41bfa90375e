/*
 * Carries one optional int, rewardNum, as field 1. It has the same wire shape as IntValueProto, so
 * bytes written by one decode as the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="InvitationNumProto")]
	public class InvitationNumProto : IExtensible
	{
		private int _rewardNum;
		[ProtoMember(1, IsRequired = false, Name="rewardNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rewardNum
		{
			get { return _rewardNum; }
			set { _rewardNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
