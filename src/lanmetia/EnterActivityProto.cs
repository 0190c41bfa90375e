/*
 * Wraps a repeated list of EnterActivityDetailProto entries under tag 1. The list is readonly and
 * created with the object, so an empty message decodes to an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EnterActivityProto")]
	public class EnterActivityProto : IExtensible
	{
		private readonly List<EnterActivityDetailProto> _activityDetailList = new List<EnterActivityDetailProto>();
		[ProtoMember(1, Name="activityDetailList", DataFormat = DataFormat.Default)]
		public List<EnterActivityDetailProto> activityDetailList
		{
			get { return _activityDetailList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
