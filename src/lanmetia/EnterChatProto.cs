/*
 * Protobuf-net message that wraps a repeated list of ChatProto entries under tag 1.
 * EnterGameCharProto nests a list of these, so chat arrives as lists inside a list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EnterChatProto")]
	public class EnterChatProto : IExtensible
	{
		/// <summary>
		/// Read-only and created at construction, so it is never null; protobuf-net adds each
		/// decoded entry to this same list instead of replacing it.
		/// </summary>
		private readonly List<ChatProto> _chatInfo = new List<ChatProto>();
		[ProtoMember(1, Name="chatInfo", DataFormat = DataFormat.Default)]
		public List<ChatProto> chatInfo
		{
			get { return _chatInfo; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
