/*
 * Carries a pair of values, an int type and a double battlePower, as a protobuf-net message; both
 * are optional and are left off the wire while they hold their default of zero, so a receiver
 * cannot tell a zero that was sent from a field that was never sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BattlePowerChangeProto")]
	public class BattlePowerChangeProto : IExtensible
	{
		private int _type;
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private double _battlePower;
		[ProtoMember(2, IsRequired = false, Name="battlePower", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double battlePower
		{
			get { return _battlePower; }
			set { _battlePower = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
