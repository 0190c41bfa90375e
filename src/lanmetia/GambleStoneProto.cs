/*
 * Holds a list of GambleStoneMasterProto entries as a protobuf-net message;
 * GambleStoneResponseProto carries a list of these.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The gamble stone masters and whether each is unlocked.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GambleStoneProto")]
	public class GambleStoneProto : IExtensible
	{
		/// <summary>
		/// Never null; an empty list adds no bytes, so a message with no masters serializes to zero
		/// length.
		/// </summary>
		private readonly List<GambleStoneMasterProto> _gsMaster = new List<GambleStoneMasterProto>();
		[ProtoMember(1, Name="gsMaster", DataFormat = DataFormat.Default)]
		public List<GambleStoneMasterProto> gsMaster
		{
			get { return _gsMaster; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
