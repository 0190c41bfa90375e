/*
 * Returns a result code plus a repeated list of OpponentProto entries under protobuf-net tags 1
 * and 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CurrentOpponentResponseProto")]
	public class CurrentOpponentResponseProto : IExtensible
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
		/// Readonly and getter-only: protobuf-net fills it by adding each decoded element, so
		/// callers add or clear items rather than assign a new list. An empty list writes nothing.
		/// </summary>
		private readonly List<OpponentProto> _opponentInfoList = new List<OpponentProto>();
		[ProtoMember(2, Name="opponentInfoList", DataFormat = DataFormat.Default)]
		public List<OpponentProto> opponentInfoList
		{
			get { return _opponentInfoList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
