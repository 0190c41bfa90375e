/*
 * Carries one rulemana amount as a required double, so it is always written as a fixed eight-byte
 * value, even when it is 0.0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RulemanaChangeProto")]
	public class RulemanaChangeProto : IExtensible
	{
		private double _rulemana;
		[ProtoMember(1, IsRequired = true, Name="rulemana", DataFormat = DataFormat.Default)]
		public double rulemana
		{
			get { return _rulemana; }
			set { _rulemana = value; }
		}

		/// <summary>
		/// Keeps unknown tags so they round-trip.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
