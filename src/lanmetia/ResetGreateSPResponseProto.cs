/*
 * Carries a required result code, an optional battleTimes count and an optional nested
 * GreateSecretPlaceProto, as protobuf fields 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ResetGreateSPResponseProto")]
	public class ResetGreateSPResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _battleTimes;
		[ProtoMember(2, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleTimes
		{
			get { return _battleTimes; }
			set { _battleTimes = value; }
		}

		/// <summary>
		/// Stays null after decoding when field 3 is absent. Because DefaultValue is null,
		/// assigning null before encoding also leaves the field off the wire.
		/// </summary>
		private GreateSecretPlaceProto _greateSecretPlace;
		[ProtoMember(3, IsRequired = false, Name="greateSecretPlace", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GreateSecretPlaceProto greateSecretPlace
		{
			get { return _greateSecretPlace; }
			set { _greateSecretPlace = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
