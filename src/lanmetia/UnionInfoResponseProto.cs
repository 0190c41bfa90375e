/*
 * Returns a required result with an optional manner integer and content string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionInfoResponseProto")]
	public class UnionInfoResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _manner;
		/// <summary>
		/// manner is omitted when 0 and reads back as 0 when absent.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="manner", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int manner
		{
			get { return _manner; }
			set { _manner = value; }
		}

		/// <summary>
		/// content starts as an empty string and is written only when it differs from that default.
		/// </summary>
		private string _content = "";
		[ProtoMember(3, IsRequired = false, Name="content", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		/// <summary>
		/// Extension storage, created lazily for undeclared tags.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
