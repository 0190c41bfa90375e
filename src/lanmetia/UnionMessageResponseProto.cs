/*
 * Returns a required result and a list of UnionMessageInfoProto entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionMessageResponseProto")]
	public class UnionMessageResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Entries are appended to this readonly list in the order they appear on the wire, so they
		/// keep the sender's order. An empty list is written as nothing.
		/// </summary>
		private readonly List<UnionMessageInfoProto> _messages = new List<UnionMessageInfoProto>();
		[ProtoMember(2, Name="messages", DataFormat = DataFormat.Default)]
		public List<UnionMessageInfoProto> messages
		{
			get { return _messages; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
