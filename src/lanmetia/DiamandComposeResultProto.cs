/*
 * Reports a double diamond amount under tag 1 as a fixed 64-bit field and an int result code under
 * tag 2 as a varint. Here result is tag 2, not tag 1 as in the other result-bearing messages
 * shown, and both fields are omitted when zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DiamandComposeResultProto")]
	public class DiamandComposeResultProto : IExtensible
	{
		private double _diamond;
		[ProtoMember(1, IsRequired = false, Name="diamond", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}

		private int _result;
		[ProtoMember(2, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
