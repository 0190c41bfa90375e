/*
 * Reports a GSP formation change as a result code plus a list of RetinueFormationProto entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GSPFormationChangeResponseProto")]
	public class GSPFormationChangeResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Each entry is written as its own tag 2 record; when a read merges into an existing
		/// object, new entries are appended after the old ones rather than replacing them.
		/// </summary>
		private readonly List<RetinueFormationProto> _retinueFormationList = new List<RetinueFormationProto>();
		[ProtoMember(2, Name="retinueFormationList", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> retinueFormationList
		{
			get { return _retinueFormationList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
