/*
 * Describes one mail: id, type group, title, content, sender name, send time, status and a
 * repeated list of ItemProto rewards. It is the element type of MailListProto.mails. Every scalar
 * member is optional, so a reader gets the default value for any field the sender left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MailProto")]
	public class MailProto : IExtensible
	{
		private long _mailId;
		[ProtoMember(1, IsRequired = false, Name="mailId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long mailId
		{
			get { return _mailId; }
			set { _mailId = value; }
		}

		private int _typeGroup;
		[ProtoMember(2, IsRequired = false, Name="typeGroup", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int typeGroup
		{
			get { return _typeGroup; }
			set { _typeGroup = value; }
		}

		/// <summary>
		/// Starts as an empty string, so the getter is non-null until someone assigns null; an
		/// empty title equals the DefaultValue and is therefore not written.
		/// </summary>
		private string _title = "";
		[ProtoMember(3, IsRequired = false, Name="title", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		private string _content = "";
		[ProtoMember(4, IsRequired = false, Name="content", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private string _senderName = "";
		[ProtoMember(5, IsRequired = false, Name="senderName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string senderName
		{
			get { return _senderName; }
			set { _senderName = value; }
		}

		private long _sendTime;
		/// <summary>
		/// Varint-encoded long; a zero value matches the default and is omitted on the wire.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="sendTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long sendTime
		{
			get { return _sendTime; }
			set { _sendTime = value; }
		}

		private int _status;
		[ProtoMember(7, IsRequired = false, Name="status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Repeated, unpacked field: each ItemProto gets its own tag-8 entry, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly List<ItemProto> _rewardItems = new List<ItemProto>();
		[ProtoMember(8, Name="rewardItems", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardItems
		{
			get { return _rewardItems; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
