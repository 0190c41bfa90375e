/*
 * Protobuf-net reply wrapper with one bytes field under tag 1 that carries another message already
 * encoded. Reading it takes two decode passes: this wrapper first, then the payload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The enter-game reply: data holds a serialized EnterGameCharProto.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EnterGameRetProto")]
	public class EnterGameRetProto : IExtensible
	{
		/// <summary>
		/// Null by default, and then left out of the output entirely.
		/// </summary>
		private byte[] _data;
		[ProtoMember(1, IsRequired = false, Name="data", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] data
		{
			get { return _data; }
			set { _data = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
