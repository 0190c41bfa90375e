/*
 * Sends a boss instance ID, a damage amount and optional BattleDetailInfoProto details as one
 * protobuf-net request.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The damage dealt to a guild boss in one battle.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildBossEndBattleRequestProto")]
	public class GuildBossEndBattleRequestProto : IExtensible
	{
		private int _instId;
		/// <summary>
		/// Required, so tag 1 is written even for instance ID 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="instId", DataFormat = DataFormat.TwosComplement)]
		public int instId
		{
			get { return _instId; }
			set { _instId = value; }
		}

		private double _damage;
		/// <summary>
		/// Damage is a double sent as eight fixed bytes, so a large total such as 1e15 keeps its
		/// exact integer value, which an int field could not hold.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="damage", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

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
