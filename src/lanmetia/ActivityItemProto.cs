/*
 * A small message holding an int id, an int type and a double at tags 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityItemProto")]
	public class ActivityItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _type;
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// The double is written as a fixed 8-byte value. Its default is 0.0, which is omitted, so
		/// an explicit zero and a missing field decode the same.
		/// </summary>
		private double _dNum;
		[ProtoMember(3, IsRequired = false, Name="dNum", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double dNum
		{
			get { return _dNum; }
			set { _dNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
