/*
 * Carries one soul's ID, level and point total as a protobuf-net message. Each int is written as a
 * plain varint under its tag and left out when it is zero, so a reader sees an absent field and 0
 * alike.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="FixSoulProto")]
	public class FixSoulProto : IExtensible
	{
		private int _soulID;
		/// <summary>
		/// Tag 1 with the varint wire type gives key byte 0x08, so soulID 5 goes on the wire as the
		/// two bytes 08 05.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="soulID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soulID
		{
			get { return _soulID; }
			set { _soulID = value; }
		}

		private int _soulLevel;
		[ProtoMember(2, IsRequired = false, Name="soulLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soulLevel
		{
			get { return _soulLevel; }
			set { _soulLevel = value; }
		}

		private int _soulPoint;
		[ProtoMember(3, IsRequired = false, Name="soulPoint", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soulPoint
		{
			get { return _soulPoint; }
			set { _soulPoint = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
