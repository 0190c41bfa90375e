/*
 * Carries one double, energy, under tag 1 as a fixed eight-byte field. A value of 0.0 is omitted,
 * so an empty message decodes to zero energy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EnergyChangeProto")]
	public class EnergyChangeProto : IExtensible
	{
		private double _energy;
		[ProtoMember(1, IsRequired = false, Name="energy", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double energy
		{
			get { return _energy; }
			set { _energy = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
