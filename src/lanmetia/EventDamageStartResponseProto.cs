/*
 * Protobuf-net response carrying an int result code under tag 1 and a battleTimes count under tag
 * 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EventDamageStartResponseProto")]
	public class EventDamageStartResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Plain varint count that this class does not bound. A negative value would be encoded in
		/// ten bytes.
		/// </summary>
		private int _battleTimes;
		[ProtoMember(2, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleTimes
		{
			get { return _battleTimes; }
			set { _battleTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
