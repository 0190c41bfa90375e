/*
 * Reports one counter, unreadSystemMailNum, as an optional varint field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MailNumProto")]
	public class MailNumProto : IExtensible
	{
		private int _unreadSystemMailNum;
		/// <summary>
		/// Because of DefaultValue, a count of zero is not written, so the reader sees zero whether
		/// the sender sent zero or nothing.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="unreadSystemMailNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int unreadSystemMailNum
		{
			get { return _unreadSystemMailNum; }
			set { _unreadSystemMailNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
