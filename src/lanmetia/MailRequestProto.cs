using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// One mail of a mail group: to open it or to take what it carries.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MailRequestProto")]
	public class MailRequestProto : IExtensible
	{
		private int _typeGroup;
		[ProtoMember(1, IsRequired = true, Name="typeGroup", DataFormat = DataFormat.TwosComplement)]
		public int typeGroup
		{
			get { return _typeGroup; }
			set { _typeGroup = value; }
		}

		private long _mailId;
		[ProtoMember(2, IsRequired = false, Name="mailId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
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
