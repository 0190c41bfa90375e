/*
 * Describes one reward entry as a type, an id and a count. All three fields are optional, so an
 * entry with every value at zero serializes to no bytes at all.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RewardItemProto")]
	public class RewardItemProto : IExtensible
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
		/// num is a double sent as a fixed eight bytes, so fractional or very large counts
		/// round-trip exactly as doubles.
		/// </summary>
		private double _num;
		[ProtoMember(3, IsRequired = false, Name="num", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double num
		{
			get { return _num; }
			set { _num = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
