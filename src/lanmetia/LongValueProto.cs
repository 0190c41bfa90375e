/*
 * Wraps one required long as field 1. Because it is required, a value of 0 is still written as 08
 * 00, and a negative value takes a 10-byte varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="LongValueProto")]
	public class LongValueProto : IExtensible
	{
		private long _value;
		[ProtoMember(1, IsRequired = true, Name="value", DataFormat = DataFormat.TwosComplement)]
		public long value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
