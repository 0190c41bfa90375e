/*
 * Pairs an integer result with an optional nested AlchemyProto. protobuf-net writes the nested
 * message as a length-prefixed submessage under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AlchemyRefreshProto")]
	public class AlchemyRefreshProto : IExtensible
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
		/// Stays null when tag 2 is absent, so callers must check it before reading. A null value
		/// is simply not written.
		/// </summary>
		private AlchemyProto _alchemy;
		[ProtoMember(2, IsRequired = false, Name="alchemy", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AlchemyProto alchemy
		{
			get { return _alchemy; }
			set { _alchemy = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
