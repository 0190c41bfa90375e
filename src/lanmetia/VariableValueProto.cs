/*
 * Holds a single id and value pair as protobuf fields 1 and 2. The id is required, and the value
 * is a 64-bit varint that is left out when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="VariableValueProto")]
	public class VariableValueProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private long _value;
		/// <summary>
		/// In TwosComplement varint form, every negative value takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="value", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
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
