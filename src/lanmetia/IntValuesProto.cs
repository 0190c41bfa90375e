/*
 * Wraps a list of ints as repeated field 1, written unpacked: each element gets its own tag byte
 * and varint, so [1, 2] encodes as 08 01 08 02.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="IntValuesProto")]
	public class IntValuesProto : IExtensible
	{
		private readonly List<int> _values = new List<int>();
		[ProtoMember(1, Name="values", DataFormat = DataFormat.TwosComplement)]
		public List<int> values
		{
			get { return _values; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
