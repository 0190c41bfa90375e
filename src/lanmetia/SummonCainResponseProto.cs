/*
 * Response holding a status code and a repeated GambleStoneMasterProto list, serialized by
 * protobuf-net by tag number rather than by member name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SummonCainResponseProto")]
	public class SummonCainResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// TwosComplement encodes the code as a plain varint, so a negative value costs ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Never null: decoding appends to this list, and an empty list writes nothing to the
		/// stream.
		/// </summary>
		private readonly List<GambleStoneMasterProto> _gsMaster = new List<GambleStoneMasterProto>();
		[ProtoMember(2, Name="gsMaster", DataFormat = DataFormat.Default)]
		public List<GambleStoneMasterProto> gsMaster
		{
			get { return _gsMaster; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
