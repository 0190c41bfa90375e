/*
 * Returns a result code and an optional SkillInfoProto under tags 1 and 2. The skillInfo field is
 * null and omitted unless set, so a reader must check it for null before use; the same type is
 * also sent in EndBattleSkillRequestProto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EndBattleSkillResponseProto")]
	public class EndBattleSkillResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private SkillInfoProto _skillInfo;
		[ProtoMember(2, IsRequired = false, Name="skillInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SkillInfoProto skillInfo
		{
			get { return _skillInfo; }
			set { _skillInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
