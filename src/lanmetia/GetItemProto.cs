/*
 * Carries a result code, an item's ID, type and count, a double named advanceExp and three more
 * ints, all as optional protobuf-net fields. Every field is left out when it holds its default, so
 * an instance with all fields at zero serializes to nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GetItemProto")]
	public class GetItemProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _itemId;
		[ProtoMember(2, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		private int _itemtype;
		[ProtoMember(3, IsRequired = false, Name="itemtype", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemtype
		{
			get { return _itemtype; }
			set { _itemtype = value; }
		}

		private int _itemnum;
		[ProtoMember(4, IsRequired = false, Name="itemnum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemnum
		{
			get { return _itemnum; }
			set { _itemnum = value; }
		}

		private double _advanceExp;
		/// <summary>
		/// A double uses the 64-bit fixed wire type: tag 5 gives key byte 0x29 followed by eight
		/// bytes whatever the value; only 0.0 is skipped.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="advanceExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double advanceExp
		{
			get { return _advanceExp; }
			set { _advanceExp = value; }
		}

		private int _curLevel;
		[ProtoMember(6, IsRequired = false, Name="curLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curLevel
		{
			get { return _curLevel; }
			set { _curLevel = value; }
		}

		/// <summary>
		/// dayRemain and turnRemain are plain ints with no range check here; a negative value is
		/// accepted and encoded in ten bytes.
		/// </summary>
		private int _dayRemain;
		[ProtoMember(7, IsRequired = false, Name="dayRemain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dayRemain
		{
			get { return _dayRemain; }
			set { _dayRemain = value; }
		}

		private int _turnRemain;
		[ProtoMember(8, IsRequired = false, Name="turnRemain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int turnRemain
		{
			get { return _turnRemain; }
			set { _turnRemain = value; }
		}

		/// <summary>
		/// Stores tags unknown to this class from the sender, so that re-serializing this object
		/// keeps them.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
