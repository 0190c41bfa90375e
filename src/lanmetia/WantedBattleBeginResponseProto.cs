/*
 * A reply holding a required result, a battleType and an embedded WantedBossInfoProto as fields 1
 * to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WantedBattleBeginResponseProto")]
	public class WantedBattleBeginResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _battleType;
		[ProtoMember(2, IsRequired = false, Name="battleType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleType
		{
			get { return _battleType; }
			set { _battleType = value; }
		}

		private WantedBossInfoProto _bossInfo;
		/// <summary>
		/// bossInfo is an embedded message that stays null when field 3 is absent, for example when
		/// the reply carries only a result.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="bossInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WantedBossInfoProto bossInfo
		{
			get { return _bossInfo; }
			set { _bossInfo = value; }
		}

		private IExtension extensionObject;

		/// <summary>
		/// Creates the extension holder lazily, and only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
