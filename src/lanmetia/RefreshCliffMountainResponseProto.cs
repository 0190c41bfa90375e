/*
 * Response with a required result and a repeated list of CliffMountainMineProto entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RefreshCliffMountainResponseProto")]
	public class RefreshCliffMountainResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Each entry is written as its own length-prefixed submessage with tag 0x12, in list
		/// order; an empty list adds no bytes.
		/// </summary>
		private readonly List<CliffMountainMineProto> _mineDetail = new List<CliffMountainMineProto>();
		[ProtoMember(2, Name="mineDetail", DataFormat = DataFormat.Default)]
		public List<CliffMountainMineProto> mineDetail
		{
			get { return _mineDetail; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
