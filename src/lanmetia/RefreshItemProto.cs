/*
 * Describes one refreshable item slot as seven protobuf fields: a required id, then item id,
 * count, type, cost type, cost as a 64-bit integer, and a sold flag.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RefreshItemProto")]
	public class RefreshItemProto : IExtensible
	{
		private int _id;
		/// <summary>
		/// id is the only required field, so it is written even when 0; every other field is
		/// omitted at its default value.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _itemId;
		[ProtoMember(2, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		private int _num;
		[ProtoMember(3, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private int _type;
		[ProtoMember(4, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _costType;
		[ProtoMember(5, IsRequired = false, Name="costType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int costType
		{
			get { return _costType; }
			set { _costType = value; }
		}

		/// <summary>
		/// cost is a long, so it can hold amounts above int.MaxValue (2147483647); as a varint,
		/// 5000 takes two bytes on the wire.
		/// </summary>
		private long _cost;
		[ProtoMember(6, IsRequired = false, Name="cost", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long cost
		{
			get { return _cost; }
			set { _cost = value; }
		}

		/// <summary>
		/// isSold is encoded as a varint 0 or 1. false matches DefaultValue and is not written, so
		/// an unsold item sends no field 7 at all.
		/// </summary>
		private bool _isSold;
		[ProtoMember(7, IsRequired = false, Name="isSold", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isSold
		{
			get { return _isSold; }
			set { _isSold = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
