/*
 * Pairs a formation ID with a list of slot cards, each a VariableValueProto, for protobuf-net
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="FormationProto")]
	public class FormationProto : IExtensible
	{
		private int _formationID;
		[ProtoMember(1, IsRequired = false, Name="formationID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int formationID
		{
			get { return _formationID; }
			set { _formationID = value; }
		}

		/// <summary>
		/// Readonly and created up front so it is never null; deserialization adds entries to it,
		/// and an empty list writes nothing under tag 2.
		/// </summary>
		private readonly List<VariableValueProto> _slotCards = new List<VariableValueProto>();
		[ProtoMember(2, Name="slotCards", DataFormat = DataFormat.Default)]
		public List<VariableValueProto> slotCards
		{
			get { return _slotCards; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
