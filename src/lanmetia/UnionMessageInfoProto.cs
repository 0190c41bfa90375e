/*
 * Stores one message entry as a type integer, an info string and a long time value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionMessageInfoProto")]
	public class UnionMessageInfoProto : IExtensible
	{
		private int _type;
		/// <summary>
		/// type is skipped at 0, info is skipped when it equals its empty default, and time is a
		/// 64-bit varint skipped at 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private string _info = "";
		[ProtoMember(2, IsRequired = false, Name="info", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private long _time;
		[ProtoMember(3, IsRequired = false, Name="time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}

		/// <summary>
		/// Extension storage for undeclared tags.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
