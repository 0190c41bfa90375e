/*
 * Holds one repeated list of CliffMountainMineProto under protobuf-net tag 1, and is itself the
 * element type of CliffMountainProto.mountainDetailInfoList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CliffMountainDetailInfoProto")]
	public class CliffMountainDetailInfoProto : IExtensible
	{
		/// <summary>
		/// Readonly and never null; an absent tag reads as an empty list.
		/// </summary>
		private readonly List<CliffMountainMineProto> _cliffMountainMineInfoList = new List<CliffMountainMineProto>();
		[ProtoMember(1, Name="cliffMountainMineInfoList", DataFormat = DataFormat.Default)]
		public List<CliffMountainMineProto> cliffMountainMineInfoList
		{
			get { return _cliffMountainMineInfoList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
