/*
 * Holds a protobuf-net reply with four optional int fields for a purchase of extra times, each
 * encoded as a plain varint under tags 1 to 4 and skipped on write when zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BuyTimesResponseProto")]
	public class BuyTimesResponseProto : IExtensible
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
		/// Tag 2; any int is accepted, since nothing here limits it to a known set of values.
		/// </summary>
		private int _type;
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _battleTimes;
		[ProtoMember(3, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleTimes
		{
			get { return _battleTimes; }
			set { _battleTimes = value; }
		}

		private int _buyTimes;
		[ProtoMember(4, IsRequired = false, Name="buyTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyTimes
		{
			get { return _buyTimes; }
			set { _buyTimes = value; }
		}

		/// <summary>
		/// Holds fields read from the wire whose tags this class lacks; it stays null until
		/// protobuf-net asks for it with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
