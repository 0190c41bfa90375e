/*
 * Serializes a chat request with protobuf-net. tabId is required and always written, while
 * playerName, content and sendTime are optional and omitted when they equal their defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// One chat line the player sends on a chat tab.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SendChatRequestProto")]
	public class SendChatRequestProto : IExtensible
	{
		private int _tabId;
		[ProtoMember(1, IsRequired = true, Name="tabId", DataFormat = DataFormat.TwosComplement)]
		public int tabId
		{
			get { return _tabId; }
			set { _tabId = value; }
		}

		/// <summary>
		/// Starts as an empty string rather than null. An empty name is not written, so a reader
		/// gets an empty string when the tag is absent. Strings travel as length-prefixed UTF-8.
		/// </summary>
		private string _playerName = "";
		[ProtoMember(2, IsRequired = false, Name="playerName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string playerName
		{
			get { return _playerName; }
			set { _playerName = value; }
		}

		private string _content = "";
		[ProtoMember(3, IsRequired = false, Name="content", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		/// <summary>
		/// sendTime declares 0L as its default, so a zero time is never sent.
		/// </summary>
		private long _sendTime;
		[ProtoMember(4, IsRequired = false, Name="sendTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long sendTime
		{
			get { return _sendTime; }
			set { _sendTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
