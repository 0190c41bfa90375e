/*
 * Wraps a repeated list of RetinueExpInfoProto entries as its single protobuf field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueExpChangeProto")]
	public class RetinueExpChangeProto : IExtensible
	{
		/// <summary>
		/// The list is read-only and never null. Each element decoded from field 1 is appended, and
		/// an empty list encodes to nothing.
		/// </summary>
		private readonly List<RetinueExpInfoProto> _retinueExpInfo = new List<RetinueExpInfoProto>();
		[ProtoMember(1, Name="retinueExpInfo", DataFormat = DataFormat.Default)]
		public List<RetinueExpInfoProto> retinueExpInfo
		{
			get { return _retinueExpInfo; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
