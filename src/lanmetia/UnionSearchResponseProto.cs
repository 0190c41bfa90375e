/*
 * Wraps a required result code and an optional nested UnionSummaryProto.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionSearchResponseProto")]
	public class UnionSearchResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private UnionSummaryProto _unionSummary;
		/// <summary>
		/// unionSummary is a nested sub-message. When null it is not written, and when tag 2 is
		/// missing it stays null, so readers check it before use.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="unionSummary", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public UnionSummaryProto unionSummary
		{
			get { return _unionSummary; }
			set { _unionSummary = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
