/*
 * Describes one mystery stone entry: an id, a stone id, its level and count, and whether it is
 * inlaid. MysteryStoneProto lists these under msInfo.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MysteryStoneInfoProto")]
	public class MysteryStoneInfoProto : IExtensible
	{
		/// <summary>
		/// id and stoneId are separate fields that the class does not relate, so two entries can
		/// share a stoneId while having different ids.
		/// </summary>
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _stoneId;
		[ProtoMember(2, IsRequired = false, Name="stoneId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stoneId
		{
			get { return _stoneId; }
			set { _stoneId = value; }
		}

		private int _level;
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _num;
		[ProtoMember(4, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// A bool written as a varint 0 or 1; false is the default and is omitted.
		/// </summary>
		private bool _isInLay;
		[ProtoMember(5, IsRequired = false, Name="isInLay", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isInLay
		{
			get { return _isInLay; }
			set { _isInLay = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
