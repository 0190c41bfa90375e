/*
 * Protobuf message handled by protobuf-net whose only data is a repeated IntIntProto status at tag
 * 1, with each entry written as a separate nested message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityStatusProto")]
	public class ActivityStatusProto : IExtensible
	{
		/// <summary>
		/// Readonly; protobuf-net appends decoded entries in wire order.
		/// </summary>
		private readonly List<IntIntProto> _status = new List<IntIntProto>();
		[ProtoMember(1, Name="status", DataFormat = DataFormat.Default)]
		public List<IntIntProto> status
		{
			get { return _status; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
