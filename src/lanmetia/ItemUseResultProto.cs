/*
 * Carries a reply with a result code, an optional IntIntProto useInfo and a repeated list of
 * IntIntProto getItems, using the generic pair for every payload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ItemUseResultProto")]
	public class ItemUseResultProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private IntIntProto _useInfo;
		[ProtoMember(2, IsRequired = false, Name="useInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public IntIntProto useInfo
		{
			get { return _useInfo; }
			set { _useInfo = value; }
		}

		/// <summary>
		/// Each entry is its own length-prefixed IntIntProto. The list is read-only and never null,
		/// and decoding appends to it, so reusing an instance keeps earlier entries.
		/// </summary>
		private readonly List<IntIntProto> _getItems = new List<IntIntProto>();
		[ProtoMember(3, Name="getItems", DataFormat = DataFormat.Default)]
		public List<IntIntProto> getItems
		{
			get { return _getItems; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
