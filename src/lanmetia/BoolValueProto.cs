/*
 * Wraps a single bool as a protobuf-net message at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// One flag.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BoolValueProto")]
	public class BoolValueProto : IExtensible
	{
		private bool _value;
		/// <summary>
		/// Required, so false is still written out rather than dropped as an optional default would
		/// be.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="value", DataFormat = DataFormat.Default)]
		public bool value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
