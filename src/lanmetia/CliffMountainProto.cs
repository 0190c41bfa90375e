/*
 * Top-level container that nests CliffMountainDetailInfoProto entries, each of which nests
 * CliffMountainMineProto entries, giving a two-level list sent by protobuf-net.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CliffMountainProto")]
	public class CliffMountainProto : IExtensible
	{
		/// <summary>
		/// Starts empty and is never null; entries are appended in wire order on read.
		/// </summary>
		private readonly List<CliffMountainDetailInfoProto> _mountainDetailInfoList = new List<CliffMountainDetailInfoProto>();
		[ProtoMember(1, Name="mountainDetailInfoList", DataFormat = DataFormat.Default)]
		public List<CliffMountainDetailInfoProto> mountainDetailInfoList
		{
			get { return _mountainDetailInfoList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
