/*
 * Describes one mining outcome with crit and luck values and the ItemProto list it yields;
 * MineResponseProto carries a list of these under mineDetails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MineDetailProto")]
	public class MineDetailProto : IExtensible
	{
		/// <summary>
		/// TwosComplement makes this a plain varint, so a negative value takes ten bytes on the
		/// wire rather than being zigzag-encoded.
		/// </summary>
		private int _critValue;
		[ProtoMember(1, IsRequired = false, Name="critValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int critValue
		{
			get { return _critValue; }
			set { _critValue = value; }
		}

		private int _luckValue;
		[ProtoMember(2, IsRequired = false, Name="luckValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int luckValue
		{
			get { return _luckValue; }
			set { _luckValue = value; }
		}

		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(3, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
