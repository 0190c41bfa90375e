/*
 * Reports a card instance's level and experience through protobuf-net, with the id and level as
 * varints and the experience as a double.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CardLevelExperienceProto")]
	public class CardLevelExperienceProto : IExtensible
	{
		private int _cardInstanceID;
		[ProtoMember(1, IsRequired = false, Name="cardInstanceID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cardInstanceID
		{
			get { return _cardInstanceID; }
			set { _cardInstanceID = value; }
		}

		private int _level;
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// DataFormat.Default makes this a fixed eight-byte double on the wire, so fractional
		/// experience survives the round trip; 0.0 is not written.
		/// </summary>
		private double _experience;
		[ProtoMember(3, IsRequired = false, Name="experience", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double experience
		{
			get { return _experience; }
			set { _experience = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
