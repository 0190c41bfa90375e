/*
 * Returns the state of one rule after a level-up: a required result, optional rule, manner, level
 * and status ints, and two repeated int lists of talent ids. Apart from result and manner, the
 * fields mirror RulesIdProto but at different tag numbers, so the two cannot be exchanged as raw
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RuleUpLevelResponseProto")]
	public class RuleUpLevelResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _rule;
		[ProtoMember(2, IsRequired = false, Name="rule", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rule
		{
			get { return _rule; }
			set { _rule = value; }
		}

		private int _manner;
		[ProtoMember(3, IsRequired = false, Name="manner", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int manner
		{
			get { return _manner; }
			set { _manner = value; }
		}

		private int _level;
		[ProtoMember(4, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _status;
		[ProtoMember(5, IsRequired = false, Name="status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// The list is not packed, so each id goes out as its own tagged varint and three ids
		/// produce three tag-value pairs. Reading into a reused instance appends to the existing
		/// entries.
		/// </summary>
		private readonly List<int> _talentIds = new List<int>();
		[ProtoMember(6, Name="talentIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> talentIds
		{
			get { return _talentIds; }
		}

		/// <summary>
		/// Kept separate from talentIds; nothing here checks that its ids also appear there.
		/// </summary>
		private readonly List<int> _ownedTalentIds = new List<int>();
		[ProtoMember(7, Name="ownedTalentIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> ownedTalentIds
		{
			get { return _ownedTalentIds; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
