/*
 * Sends a required damage total as an eight-byte double, an optional click count and an optional
 * nested BattleDetailInfoProto. A clickTimes of 0 and a null battleInfo match their DefaultValue,
 * so neither is written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The end of a skill battle: the damage dealt and the clicks made.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SkillBattleEndRequestProto")]
	public class SkillBattleEndRequestProto : IExtensible
	{
		/// <summary>
		/// Required, so the damage is written even when it is 0.0, unlike the optional fields
		/// below.
		/// </summary>
		private double _damage;
		[ProtoMember(1, IsRequired = true, Name="damage", DataFormat = DataFormat.Default)]
		public double damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		private int _clickTimes;
		[ProtoMember(2, IsRequired = false, Name="clickTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int clickTimes
		{
			get { return _clickTimes; }
			set { _clickTimes = value; }
		}

		/// <summary>
		/// Null by default; when set, the nested message is written as length-prefixed field 3.
		/// </summary>
		private BattleDetailInfoProto _battleInfo;
		[ProtoMember(3, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BattleDetailInfoProto battleInfo
		{
			get { return _battleInfo; }
			set { _battleInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
