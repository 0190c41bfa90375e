/*
 * Wraps a required result code and an optional nested UnionDetailProto.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionDetailResponseProto")]
	public class UnionDetailResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private UnionDetailProto _unionDetail;
		/// <summary>
		/// A null unionDetail is omitted when writing and stays null after a read that lacks tag 2,
		/// so callers check it before use.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="unionDetail", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public UnionDetailProto unionDetail
		{
			get { return _unionDetail; }
			set { _unionDetail = value; }
		}

		/// <summary>
		/// Extension storage for undeclared tags.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
