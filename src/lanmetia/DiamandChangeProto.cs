/*
 * Sends one int, diamand, as tag 1 of a protobuf-net message, and a zero value is left out.
 * Unknown tags read from the stream are held in extensionObject and written back on
 * reserialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DiamandChangeProto")]
	public class DiamandChangeProto : IExtensible
	{
		private int _diamand;
		[ProtoMember(1, IsRequired = false, Name="diamand", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamand
		{
			get { return _diamand; }
			set { _diamand = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
