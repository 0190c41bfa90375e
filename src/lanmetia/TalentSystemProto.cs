/*
 * State of one talent tab: the required tab id, an enabled flag, remaining and total talent
 * amounts, and the TalentSkillProto entries on the tab. The tab id is the only field always
 * present, so a tab with all other values at their defaults serializes to just that one field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalentSystemProto")]
	public class TalentSystemProto : IExtensible
	{
		private int _tabId;
		[ProtoMember(1, IsRequired = true, Name="tabId", DataFormat = DataFormat.TwosComplement)]
		public int tabId
		{
			get { return _tabId; }
			set { _tabId = value; }
		}

		private bool _isEnabled;
		[ProtoMember(2, IsRequired = false, Name="isEnabled", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isEnabled
		{
			get { return _isEnabled; }
			set { _isEnabled = value; }
		}

		private long _remainTalent;
		/// <summary>
		/// remainTalent and totalTalent are independent fields; nothing here keeps the remaining
		/// amount within the total.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="remainTalent", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long remainTalent
		{
			get { return _remainTalent; }
			set { _remainTalent = value; }
		}

		private long _totalTalent;
		[ProtoMember(4, IsRequired = false, Name="totalTalent", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long totalTalent
		{
			get { return _totalTalent; }
			set { _totalTalent = value; }
		}

		/// <summary>
		/// Getter-only readonly list: decoding adds entries to it, and each entry is written as a
		/// length-prefixed sub-message under tag 5.
		/// </summary>
		private readonly List<TalentSkillProto> _talentSkills = new List<TalentSkillProto>();
		[ProtoMember(5, Name="talentSkills", DataFormat = DataFormat.Default)]
		public List<TalentSkillProto> talentSkills
		{
			get { return _talentSkills; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
