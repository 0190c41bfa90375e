/*
 * Pairs a required result code with an optional name string and optional icon and id integers,
 * serialized under tags 1 to 4.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionCreateResponseProto")]
	public class UnionCreateResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// name starts as the empty string, so it is not null unless a caller assigns null. A value
		/// equal to that default is not written, and a missing tag leaves it empty.
		/// </summary>
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _icon;
		/// <summary>
		/// icon and id are plain varints, skipped when 0.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="icon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}

		private int _id;
		[ProtoMember(4, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
