/*
 * Returns a result code together with a soul value and a soul's ID, level and points, all as int
 * fields of a protobuf-net message. Zero fields are skipped on write, so a freshly built instance
 * serializes to no bytes at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="FixSoulResponseProto")]
	public class FixSoulResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// TwosComplement means a negative code such as -1 is sign-extended and costs ten bytes,
		/// while 0 costs none.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _soul;
		[ProtoMember(2, IsRequired = false, Name="soul", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soul
		{
			get { return _soul; }
			set { _soul = value; }
		}

		private int _soulID;
		[ProtoMember(3, IsRequired = false, Name="soulID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soulID
		{
			get { return _soulID; }
			set { _soulID = value; }
		}

		private int _soulLevel;
		[ProtoMember(4, IsRequired = false, Name="soulLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soulLevel
		{
			get { return _soulLevel; }
			set { _soulLevel = value; }
		}

		private int _soulPt;
		[ProtoMember(5, IsRequired = false, Name="soulPt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soulPt
		{
			get { return _soulPt; }
			set { _soulPt = value; }
		}

		/// <summary>
		/// Keeps fields whose tags this class does not know, so they survive a read-then-write
		/// round trip.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
