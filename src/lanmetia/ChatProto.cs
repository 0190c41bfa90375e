/*
 * A single chat message for protobuf-net with a tab id, sender name and id, text, and a 64-bit
 * send time. Each field is optional and left off the wire when empty or zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ChatProto")]
	public class ChatProto : IExtensible
	{
		private int _tabId;
		[ProtoMember(1, IsRequired = false, Name="tabId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tabId
		{
			get { return _tabId; }
			set { _tabId = value; }
		}

		/// <summary>
		/// Starts as an empty string, matching its declared default, so a message without tag 2
		/// reads as "" rather than null.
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

		private long _sendTime;
		[ProtoMember(4, IsRequired = false, Name="sendTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long sendTime
		{
			get { return _sendTime; }
			set { _sendTime = value; }
		}

		/// <summary>
		/// Tag 5, a 32-bit varint, separate from playerName at tag 2; nothing here checks that they
		/// agree.
		/// </summary>
		private int _playerId;
		[ProtoMember(5, IsRequired = false, Name="playerId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
