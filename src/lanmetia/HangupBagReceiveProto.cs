/*
 * Holds a reply with a result code, a list of ItemProto entries, and gold and exp as doubles.
 * protobuf-net writes each double as a fixed 8-byte value after a one-byte tag, so a nonzero gold
 * costs 9 bytes, while 0 is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="HangupBagReceiveProto")]
	public class HangupBagReceiveProto : IExtensible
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
		/// Repeated field 2 holds one length-prefixed ItemProto per element; an empty list writes
		/// nothing and reads back as an empty list, not null.
		/// </summary>
		private readonly List<ItemProto> _itemList = new List<ItemProto>();
		[ProtoMember(2, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> itemList
		{
			get { return _itemList; }
		}

		private double _gold;
		[ProtoMember(3, IsRequired = false, Name="gold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		private double _exp;
		[ProtoMember(4, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
