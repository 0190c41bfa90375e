/*
 * Generic pair of an optional int and an optional string, both skipped when they equal their
 * defaults of 0 and the empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="IntStringProto")]
	public class IntStringProto : IExtensible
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
		/// Starts as the empty string, not null, so a fresh instance never hands out a null; a
		/// value equal to that default is not written.
		/// </summary>
		private string _stringValue = "";
		[ProtoMember(2, IsRequired = false, Name="stringValue", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string stringValue
		{
			get { return _stringValue; }
			set { _stringValue = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
