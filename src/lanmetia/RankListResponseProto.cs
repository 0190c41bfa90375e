/*
 * Protobuf-net message pairing an integer rankType with a repeated list of RankListDetailProto
 * rows; a rankType of 0 is not written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RankListResponseProto")]
	public class RankListResponseProto : IExtensible
	{
		private int _rankType;
		[ProtoMember(1, IsRequired = false, Name="rankType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankType
		{
			get { return _rankType; }
			set { _rankType = value; }
		}

		/// <summary>
		/// Get-only; decoding adds rows in wire order, and an empty list writes nothing.
		/// </summary>
		private readonly List<RankListDetailProto> _details = new List<RankListDetailProto>();
		[ProtoMember(2, Name="details", DataFormat = DataFormat.Default)]
		public List<RankListDetailProto> details
		{
			get { return _details; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
