/*
 * Generic pair of an int and a bool, each optional and skipped at its default of 0 or false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="IntBoolProto")]
	public class IntBoolProto : IExtensible
	{
		private int _intValue;
		[ProtoMember(1, IsRequired = false, Name="intValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int intValue
		{
			get { return _intValue; }
			set { _intValue = value; }
		}

		/// <summary>
		/// A bool is written as a one-byte varint after its tag, so true costs the 2 bytes 10 01,
		/// and false costs nothing.
		/// </summary>
		private bool _boolValue;
		[ProtoMember(2, IsRequired = false, Name="boolValue", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool boolValue
		{
			get { return _boolValue; }
			set { _boolValue = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
