/*
 * Wraps one double, value, under tag 1. Protobuf-net writes it as a fixed 64-bit field and omits
 * it entirely when it equals 0.0, so an empty message decodes to 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DoubleValueProto")]
	public class DoubleValueProto : IExtensible
	{
		private double _value;
		[ProtoMember(1, IsRequired = false, Name="value", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
