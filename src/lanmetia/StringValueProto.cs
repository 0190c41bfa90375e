/*
 * Wraps a single string as a protobuf message so bare text can travel wherever a message type is
 * expected.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StringValueProto")]
	public class StringValueProto : IExtensible
	{
		private string _value;
		/// <summary>
		/// Required, so tag 1 is written on every message, even when the string is empty.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="value", DataFormat = DataFormat.Default)]
		public string value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
