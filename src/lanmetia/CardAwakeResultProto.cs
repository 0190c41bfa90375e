/*
 * Describes the outcome for one card instance as a protobuf-net message: the instance id, a count
 * and a 64-bit time value, all optional varints omitted when zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CardAwakeResultProto")]
	public class CardAwakeResultProto : IExtensible
	{
		private int _cardInstanceID;
		[ProtoMember(1, IsRequired = false, Name="cardInstanceID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cardInstanceID
		{
			get { return _cardInstanceID; }
			set { _cardInstanceID = value; }
		}

		private int _awakeTimes;
		[ProtoMember(2, IsRequired = false, Name="awakeTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int awakeTimes
		{
			get { return _awakeTimes; }
			set { _awakeTimes = value; }
		}

		/// <summary>
		/// Tag 3, held as a long; a value of 0 is not sent, so a receiver cannot tell an explicit 0
		/// from a missing field.
		/// </summary>
		private long _lockEndTime;
		[ProtoMember(3, IsRequired = false, Name="lockEndTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lockEndTime
		{
			get { return _lockEndTime; }
			set { _lockEndTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
