/*
 * Wraps one optional int as field 1. A value of 0 encodes to zero bytes, and -1 takes 11 bytes
 * (the tag plus a 10-byte varint) because the format is TwosComplement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="IntValueProto")]
	public class IntValueProto : IExtensible
	{
		private int _value;
		[ProtoMember(1, IsRequired = false, Name="value", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
