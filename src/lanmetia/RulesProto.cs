/*
 * Groups a realmLevel with a list of RulesIdProto entries, each entry a length-prefixed
 * sub-message under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RulesProto")]
	public class RulesProto : IExtensible
	{
		private int _realmLevel;
		[ProtoMember(1, IsRequired = false, Name="realmLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int realmLevel
		{
			get { return _realmLevel; }
			set { _realmLevel = value; }
		}

		/// <summary>
		/// Entries keep their order from the wire, and repeated entries for the same rule are not
		/// merged.
		/// </summary>
		private readonly List<RulesIdProto> _detail = new List<RulesIdProto>();
		[ProtoMember(2, Name="detail", DataFormat = DataFormat.Default)]
		public List<RulesIdProto> detail
		{
			get { return _detail; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
