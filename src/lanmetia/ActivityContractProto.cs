/*
 * Pairs two nested ContractPlayerInfoProto messages with a long at tag 3, serialized by
 * protobuf-net.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityContractProto")]
	public class ActivityContractProto : IExtensible
	{
		/// <summary>
		/// Both player fields start null and stay null when their tag is missing. When set, each is
		/// encoded as a length-prefixed sub-message.
		/// </summary>
		private ContractPlayerInfoProto _applicant;
		[ProtoMember(1, IsRequired = false, Name="applicant", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ContractPlayerInfoProto applicant
		{
			get { return _applicant; }
			set { _applicant = value; }
		}

		private ContractPlayerInfoProto _partner;
		[ProtoMember(2, IsRequired = false, Name="partner", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ContractPlayerInfoProto partner
		{
			get { return _partner; }
			set { _partner = value; }
		}

		/// <summary>
		/// The long is a varint that is omitted when 0, since 0 is its default.
		/// </summary>
		private long _signTime;
		[ProtoMember(3, IsRequired = false, Name="signTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long signTime
		{
			get { return _signTime; }
			set { _signTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
