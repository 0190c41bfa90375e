/*
 * Wraps a list of FormationProto entries together with the ID of the last used formation. Each
 * FormationProto is nested as its own length-delimited entry under tag 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="FormationsProto")]
	public class FormationsProto : IExtensible
	{
		private readonly List<FormationProto> _formations = new List<FormationProto>();
		[ProtoMember(1, Name="formations", DataFormat = DataFormat.Default)]
		public List<FormationProto> formations
		{
			get { return _formations; }
		}

		private int _lastUsedFormationId;
		/// <summary>
		/// Zero is never written, so a formation ID of 0 cannot be told apart from no formation
		/// being recorded.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="lastUsedFormationId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lastUsedFormationId
		{
			get { return _lastUsedFormationId; }
			set { _lastUsedFormationId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
