/*
 * Describes one drawn reward by an int type, an int id, a double count and a fragment flag, under
 * protobuf-net tags 1 to 4. DrawCardResponseProto carries these as its repeated tag-5 list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DrawCardRewardProto")]
	public class DrawCardRewardProto : IExtensible
	{
		private int _type;
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _id;
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// The num field is a double, written as a fixed eight-byte field.
		/// </summary>
		private double _num;
		[ProtoMember(3, IsRequired = false, Name="num", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// False is the default and is never written, so only fragments carry tag 4 on the wire.
		/// </summary>
		private bool _isFragMent;
		[ProtoMember(4, IsRequired = false, Name="isFragMent", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isFragMent
		{
			get { return _isFragMent; }
			set { _isFragMent = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
