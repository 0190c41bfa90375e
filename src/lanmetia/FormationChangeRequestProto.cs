using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// A whole retinue formation (arena or grand secret place): slot and retinue pairs.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="FormationChangeRequestProto")]
	public class FormationChangeRequestProto : IExtensible
	{
		private readonly List<RetinueFormationProto> _formation = new List<RetinueFormationProto>();
		[ProtoMember(1, Name="formation", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> formation
		{
			get { return _formation; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
