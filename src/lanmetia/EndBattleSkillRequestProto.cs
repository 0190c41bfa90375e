/*
 * Describes a finished battle with a version string, start and end times, a battle type, a
 * repeated list of SkillUseDetailProto entries, a SkillInfoProto and a sign string, under tags 1
 * to 7. Every field is optional and omitted at its default, and EndBattleSkillResponseProto
 * returns a SkillInfoProto of the same type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EndBattleSkillRequestProto")]
	public class EndBattleSkillRequestProto : IExtensible
	{
		private string _version = "";
		[ProtoMember(1, IsRequired = false, Name="version", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}

		/// <summary>
		/// Both times are longs encoded as 64-bit varints, and a zero value for either is omitted.
		/// </summary>
		private long _battleStartTime;
		[ProtoMember(2, IsRequired = false, Name="battleStartTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long battleStartTime
		{
			get { return _battleStartTime; }
			set { _battleStartTime = value; }
		}

		private long _battleEndTime;
		[ProtoMember(3, IsRequired = false, Name="battleEndTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long battleEndTime
		{
			get { return _battleEndTime; }
			set { _battleEndTime = value; }
		}

		private int _battleType;
		[ProtoMember(4, IsRequired = false, Name="battleType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleType
		{
			get { return _battleType; }
			set { _battleType = value; }
		}

		/// <summary>
		/// Getter-only and created with the object, so skill entries are added to it rather than
		/// assigned. Each element becomes its own tag-5 entry.
		/// </summary>
		private readonly List<SkillUseDetailProto> _skillDetail = new List<SkillUseDetailProto>();
		[ProtoMember(5, Name="skillDetail", DataFormat = DataFormat.Default)]
		public List<SkillUseDetailProto> skillDetail
		{
			get { return _skillDetail; }
		}

		private SkillInfoProto _skillInfo;
		[ProtoMember(6, IsRequired = false, Name="skillInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SkillInfoProto skillInfo
		{
			get { return _skillInfo; }
			set { _skillInfo = value; }
		}

		/// <summary>
		/// Defaults to an empty string, which is not written, so a request with no sign set carries
		/// no tag 7 at all.
		/// </summary>
		private string _sign = "";
		[ProtoMember(7, IsRequired = false, Name="sign", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
