/*
 * Wraps a list of BriefPlayerProto as a protobuf-net message; each player is one repeated tag-1
 * entry, appended in wire order to the read-only list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BriefPlayersProto")]
	public class BriefPlayersProto : IExtensible
	{
		private readonly List<BriefPlayerProto> _players = new List<BriefPlayerProto>();
		[ProtoMember(1, Name="players", DataFormat = DataFormat.Default)]
		public List<BriefPlayerProto> players
		{
			get { return _players; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
