/*
 * Describes one rule entry inside RulesProto.detail. rule is required and always written, level
 * and status are optional varints dropped when zero, and talentIds and ownedTalentIds are repeated
 * ints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RulesIdProto")]
	public class RulesIdProto : IExtensible
	{
		private int _rule;
		[ProtoMember(1, IsRequired = true, Name="rule", DataFormat = DataFormat.TwosComplement)]
		public int rule
		{
			get { return _rule; }
			set { _rule = value; }
		}

		private int _level;
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _status;
		[ProtoMember(3, IsRequired = false, Name="status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Each element is written with its own tag 4 because the list is not packed. An empty list
		/// adds no bytes and decodes back as an empty list, not null.
		/// </summary>
		private readonly List<int> _talentIds = new List<int>();
		[ProtoMember(4, Name="talentIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> talentIds
		{
			get { return _talentIds; }
		}

		/// <summary>
		/// Filled in place on read, like talentIds.
		/// </summary>
		private readonly List<int> _ownedTalentIds = new List<int>();
		[ProtoMember(5, Name="ownedTalentIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> ownedTalentIds
		{
			get { return _ownedTalentIds; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
