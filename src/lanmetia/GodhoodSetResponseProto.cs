/*
 * Returns a result code and a GodhoodProto with the same tags and types as
 * GodhoodRefreshConfirmResponseProto, so bytes written by one read correctly as the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GodhoodSetResponseProto")]
	public class GodhoodSetResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// A result of 0 is omitted on the wire, so an empty message reads back with result 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private GodhoodProto _godHoodInfo;
		[ProtoMember(2, IsRequired = false, Name="godHoodInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GodhoodProto godHoodInfo
		{
			get { return _godHoodInfo; }
			set { _godHoodInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
