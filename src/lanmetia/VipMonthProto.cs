/*
 * Wraps a repeated list of VipMonthDetailProto entries as protobuf field 1 and carries nothing
 * else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The month cards the player holds.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="VipMonthProto")]
	public class VipMonthProto : IExtensible
	{
		/// <summary>
		/// The list is getter-only, so decoding appends entries to it. An empty list writes nothing
		/// and decodes back as an empty list, never as null.
		/// </summary>
		private readonly List<VipMonthDetailProto> _detail = new List<VipMonthDetailProto>();
		[ProtoMember(1, Name="detail", DataFormat = DataFormat.Default)]
		public List<VipMonthDetailProto> detail
		{
			get { return _detail; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
