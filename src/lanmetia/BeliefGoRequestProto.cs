/*
 * Request carrying a required diceType and an optional mobileDiceValue.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefGoRequestProto")]
	public class BeliefGoRequestProto : IExtensible
	{
		private int _diceType;
		[ProtoMember(1, IsRequired = true, Name="diceType", DataFormat = DataFormat.TwosComplement)]
		public int diceType
		{
			get { return _diceType; }
			set { _diceType = value; }
		}

		private int _mobileDiceValue;
		/// <summary>
		/// Skipped on the wire when 0, so a sender cannot transmit an explicit 0 that differs from
		/// leaving the field unset.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="mobileDiceValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mobileDiceValue
		{
			get { return _mobileDiceValue; }
			set { _mobileDiceValue = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
