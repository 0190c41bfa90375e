/*
 * Protobuf-net response carrying an int result code under tag 1 and a highestDamage double under
 * tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EventDamageEnterResponseProto")]
	public class EventDamageEnterResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Encoded as a fixed 8-byte double. A value of 0.0 equals the default, so it is omitted
		/// and read back as 0.0.
		/// </summary>
		private double _highestDamage;
		[ProtoMember(2, IsRequired = false, Name="highestDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double highestDamage
		{
			get { return _highestDamage; }
			set { _highestDamage = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
