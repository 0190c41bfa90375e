/*
 * Holds a set of mails for one type group; mails is a repeated field of MailProto messages, each
 * written as its own length-delimited entry under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MailListProto")]
	public class MailListProto : IExtensible
	{
		private int _typeGroup;
		[ProtoMember(1, IsRequired = false, Name="typeGroup", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int typeGroup
		{
			get { return _typeGroup; }
			set { _typeGroup = value; }
		}

		/// <summary>
		/// Getter-only and readonly, so protobuf-net fills this existing list while reading;
		/// merging a second message into the same instance appends rather than replaces.
		/// </summary>
		private readonly List<MailProto> _mails = new List<MailProto>();
		[ProtoMember(2, Name="mails", DataFormat = DataFormat.Default)]
		public List<MailProto> mails
		{
			get { return _mails; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
