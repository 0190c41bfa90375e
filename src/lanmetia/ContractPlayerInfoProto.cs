/*
 * Summarizes a player entry for protobuf-net: an int id, a name string, an int level and a double
 * battlePower, each optional under tags 1 to 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ContractPlayerInfoProto")]
	public class ContractPlayerInfoProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Initialized to an empty string, so a message without tag 2 yields "" rather than null.
		/// </summary>
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _level;
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Fixed eight-byte double, so fractional values keep their precision; 0.0 is omitted on
		/// write.
		/// </summary>
		private double _battlePower;
		[ProtoMember(4, IsRequired = false, Name="battlePower", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double battlePower
		{
			get { return _battlePower; }
			set { _battlePower = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
