/*
 * Answers a gift claim with a required result code and the ItemProto rewards granted, which are
 * kept in a readonly list that deserialization fills in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="OnceGiftResponseProto")]
	public class OnceGiftResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Required, so the result is written even when zero, while an empty reward list is
		/// omitted.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private readonly List<ItemProto> _reward = new List<ItemProto>();
		[ProtoMember(2, Name="reward", DataFormat = DataFormat.Default)]
		public List<ItemProto> reward
		{
			get { return _reward; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
