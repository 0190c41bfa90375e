/*
 * Reply message pairing a result code and an id with an optional nested BlackMarketProto and a
 * repeated list of ItemProto rewards, serialized by protobuf-net under tags 1 to 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CapturePotResponseProto")]
	public class CapturePotResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _showCaptureId;
		[ProtoMember(2, IsRequired = false, Name="showCaptureId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int showCaptureId
		{
			get { return _showCaptureId; }
			set { _showCaptureId = value; }
		}

		/// <summary>
		/// Tag 3 is a length-prefixed nested message that is not written when null. A reply without
		/// it leaves this null, so readers must check it before use.
		/// </summary>
		private BlackMarketProto _blackMarket;
		[ProtoMember(3, IsRequired = false, Name="blackMarket", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BlackMarketProto blackMarket
		{
			get { return _blackMarket; }
			set { _blackMarket = value; }
		}

		/// <summary>
		/// Readonly and created up front, so the list is never null; on read protobuf-net appends
		/// each tag-4 entry to it, and an empty list writes nothing.
		/// </summary>
		private readonly List<ItemProto> _reward = new List<ItemProto>();
		[ProtoMember(4, Name="reward", DataFormat = DataFormat.Default)]
		public List<ItemProto> reward
		{
			get { return _reward; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
