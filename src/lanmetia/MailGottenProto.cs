/*
 * Carries a mail-claim reply: a required result code and an optional mail id. Both are varints,
 * and any fields with unknown tags are kept in the extension object so they can be written back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MailGottenProto")]
	public class MailGottenProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// IsRequired makes result always written, even when zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private long _mailId;
		[ProtoMember(2, IsRequired = false, Name="mailId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long mailId
		{
			get { return _mailId; }
			set { _mailId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
