/*
 * Carries a required result code and a repeated list of OpponentProto messages as protobuf fields
 * 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RefreshOpponentResponseProto")]
	public class RefreshOpponentResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// The list is never null. An empty list writes nothing for field 2, and decoding adds each
		/// received opponent in wire order.
		/// </summary>
		private readonly List<OpponentProto> _opponents = new List<OpponentProto>();
		[ProtoMember(2, Name="opponents", DataFormat = DataFormat.Default)]
		public List<OpponentProto> opponents
		{
			get { return _opponents; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
