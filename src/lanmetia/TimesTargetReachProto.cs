/*
 * Holds the same three TimesTargetItemProto lists as TimesTargetInfoProto under matching tags, so
 * bytes written as one type can be read as the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TimesTargetReachProto")]
	public class TimesTargetReachProto : IExtensible
	{
		/// <summary>
		/// Lists are never null and start empty; decoding appends, and an empty list leaves no
		/// bytes, so a message with all three lists empty is zero bytes long apart from unknown
		/// fields.
		/// </summary>
		private readonly List<TimesTargetItemProto> _peakItems = new List<TimesTargetItemProto>();
		[ProtoMember(1, Name="peakItems", DataFormat = DataFormat.Default)]
		public List<TimesTargetItemProto> peakItems
		{
			get { return _peakItems; }
		}

		private readonly List<TimesTargetItemProto> _personalItems = new List<TimesTargetItemProto>();
		[ProtoMember(2, Name="personalItems", DataFormat = DataFormat.Default)]
		public List<TimesTargetItemProto> personalItems
		{
			get { return _personalItems; }
		}

		private readonly List<TimesTargetItemProto> _serverItems = new List<TimesTargetItemProto>();
		[ProtoMember(3, Name="serverItems", DataFormat = DataFormat.Default)]
		public List<TimesTargetItemProto> serverItems
		{
			get { return _serverItems; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
