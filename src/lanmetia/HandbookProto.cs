using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Ever-owned bit sets, one bit per config id, lowest bit of each byte first: bits1 equipment,
	/// bits2 retinues.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="HandbookProto")]
	public class HandbookProto : IExtensible
	{
		private byte[] _bits1;
		[ProtoMember(1, IsRequired = false, Name="bits1", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] bits1
		{
			get { return _bits1; }
			set { _bits1 = value; }
		}

		private byte[] _bits2;
		[ProtoMember(2, IsRequired = false, Name="bits2", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] bits2
		{
			get { return _bits2; }
			set { _bits2 = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
