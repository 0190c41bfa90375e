/*
 * Returns a required result and a list of UnionSummaryProto entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionListResponseProto")]
	public class UnionListResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Each summary is a length-prefixed sub-message under tag 2, appended to this readonly
		/// list as it is read. With no entries the list is empty rather than null.
		/// </summary>
		private readonly List<UnionSummaryProto> _unions = new List<UnionSummaryProto>();
		[ProtoMember(2, Name="unions", DataFormat = DataFormat.Default)]
		public List<UnionSummaryProto> unions
		{
			get { return _unions; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
