/*
 * Answers the start of a skill battle with a required integer result and a repeated list of
 * SkillBossInfoProto entries. The list has no setter, so the serializer fills the list created
 * here, and with zero entries the field is left out of the output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SkillBattleBeginResponseProto")]
	public class SkillBattleBeginResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private readonly List<SkillBossInfoProto> _bossInfo = new List<SkillBossInfoProto>();
		[ProtoMember(2, Name="bossInfo", DataFormat = DataFormat.Default)]
		public List<SkillBossInfoProto> bossInfo
		{
			get { return _bossInfo; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
