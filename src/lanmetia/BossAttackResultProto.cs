/*
 * Carries only requestResult, an optional int at tag 1, as a protobuf-net message; when it is 0
 * nothing is written, so the serialized message is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BossAttackResultProto")]
	public class BossAttackResultProto : IExtensible
	{
		private int _requestResult;
		[ProtoMember(1, IsRequired = false, Name="requestResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int requestResult
		{
			get { return _requestResult; }
			set { _requestResult = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
