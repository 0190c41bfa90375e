/*
 * Replies to opening the cliff mountain with a required result and a list of
 * CliffMountainDetailInfoProto entries, one length-delimited tag-2 sub-message each.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="OpenCliffMountainResponseProto")]
	public class OpenCliffMountainResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Getter-only over a readonly field, so the list is never null; callers and the
		/// deserializer add to it rather than replace it.
		/// </summary>
		private readonly List<CliffMountainDetailInfoProto> _detailInfo = new List<CliffMountainDetailInfoProto>();
		[ProtoMember(2, Name="detailInfo", DataFormat = DataFormat.Default)]
		public List<CliffMountainDetailInfoProto> detailInfo
		{
			get { return _detailInfo; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
