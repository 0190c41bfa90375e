/*
 * Wraps one integer id under tag 1. As with every optional int in these messages, an id of 0 is
 * not written and reads back as 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AlchemyFormulaProto")]
	public class AlchemyFormulaProto : IExtensible
	{
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative id takes ten bytes on the wire.
		/// </summary>
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
