/*
 * Holds a required result code and two optional counters, reborns and staminaRecover, as protobuf
 * varint fields 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RebornsResponseProto")]
	public class RebornsResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// result is required, so it is written even when 0. The two counters are omitted when 0,
		/// and a reader sees an omitted field as 0 again.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _reborns;
		[ProtoMember(2, IsRequired = false, Name="reborns", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reborns
		{
			get { return _reborns; }
			set { _reborns = value; }
		}

		private int _staminaRecover;
		[ProtoMember(3, IsRequired = false, Name="staminaRecover", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int staminaRecover
		{
			get { return _staminaRecover; }
			set { _staminaRecover = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
