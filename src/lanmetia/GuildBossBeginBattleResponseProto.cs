/*
 * Answers the start of a guild boss battle with a result code and a UnionBossProto holding the
 * boss's data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildBossBeginBattleResponseProto")]
	public class GuildBossBeginBattleResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private UnionBossProto _bossInfo;
		/// <summary>
		/// Null by default and written only when set, so a reply carrying only a result code needs
		/// a null check before bossInfo is used.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="bossInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public UnionBossProto bossInfo
		{
			get { return _bossInfo; }
			set { _bossInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
