/*
 * Carries a pair of strings as a protobuf-net message, the first required and the second optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StringStringProto")]
	public class StringStringProto : IExtensible
	{
		/// <summary>
		/// No initializer, so unlike stringValue2 this starts as null on a new instance.
		/// </summary>
		private string _stringValue1;
		[ProtoMember(1, IsRequired = true, Name="stringValue1", DataFormat = DataFormat.Default)]
		public string stringValue1
		{
			get { return _stringValue1; }
			set { _stringValue1 = value; }
		}

		/// <summary>
		/// Starts as the empty string that matches its DefaultValue, so an unset value is not
		/// written.
		/// </summary>
		private string _stringValue2 = "";
		[ProtoMember(2, IsRequired = false, Name="stringValue2", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string stringValue2
		{
			get { return _stringValue2; }
			set { _stringValue2 = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
