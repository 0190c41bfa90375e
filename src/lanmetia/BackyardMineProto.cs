/*
 * Wraps repeated BackYardMineDetailInfoProto entries under tag 1. It has no scalar fields, so an
 * empty message decodes to an empty list rather than null, with any unknown tags kept in the
 * extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BackyardMineProto")]
	public class BackyardMineProto : IExtensible
	{
		private readonly List<BackYardMineDetailInfoProto> _backYardMineDetailInfoList = new List<BackYardMineDetailInfoProto>();
		[ProtoMember(1, Name="backYardMineDetailInfoList", DataFormat = DataFormat.Default)]
		public List<BackYardMineDetailInfoProto> backYardMineDetailInfoList
		{
			get { return _backYardMineDetailInfoList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
