/*
 * Reports a stamina change as a protobuf-net message carrying the new stamina value, a 64-bit
 * last-use time and a reason code. Each of these is omitted from the wire when it is zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StaminaChangeProto")]
	public class StaminaChangeProto : IExtensible
	{
		private int _stamina;
		[ProtoMember(1, IsRequired = false, Name="stamina", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stamina
		{
			get { return _stamina; }
			set { _stamina = value; }
		}

		/// <summary>
		/// A long written as a varint; this class does not fix the unit or epoch of the value.
		/// </summary>
		private long _lastStaminaUseTime;
		[ProtoMember(2, IsRequired = false, Name="lastStaminaUseTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastStaminaUseTime
		{
			get { return _lastStaminaUseTime; }
			set { _lastStaminaUseTime = value; }
		}

		private int _reason;
		[ProtoMember(3, IsRequired = false, Name="reason", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
