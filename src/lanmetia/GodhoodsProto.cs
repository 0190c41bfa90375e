/*
 * Groups a list of GodhoodProto entries under one retinueID for protobuf-net.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GodhoodsProto")]
	public class GodhoodsProto : IExtensible
	{
		private int _retinueID;
		[ProtoMember(1, IsRequired = false, Name="retinueID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int retinueID
		{
			get { return _retinueID; }
			set { _retinueID = value; }
		}

		/// <summary>
		/// List order is kept as written on the wire; each entry also carries its own index field,
		/// which nothing here checks against its list position or for duplicates.
		/// </summary>
		private readonly List<GodhoodProto> _godHoodInfoList = new List<GodhoodProto>();
		[ProtoMember(2, Name="godHoodInfoList", DataFormat = DataFormat.Default)]
		public List<GodhoodProto> godHoodInfoList
		{
			get { return _godHoodInfoList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
