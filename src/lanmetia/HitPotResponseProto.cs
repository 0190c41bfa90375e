/*
 * Carries a reply with a result code, the ints npcPotID and showPlayerHitId, an optional nested
 * BlackMarketProto and a repeated list of ItemProto rewards. Ints at 0 and a null blackMarket are
 * left off the wire. The reward list is never null and grows by append when decoded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="HitPotResponseProto")]
	public class HitPotResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _npcPotID;
		[ProtoMember(2, IsRequired = false, Name="npcPotID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int npcPotID
		{
			get { return _npcPotID; }
			set { _npcPotID = value; }
		}

		private int _showPlayerHitId;
		[ProtoMember(3, IsRequired = false, Name="showPlayerHitId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int showPlayerHitId
		{
			get { return _showPlayerHitId; }
			set { _showPlayerHitId = value; }
		}

		/// <summary>
		/// Written as a length-prefixed sub-message and null by default, so a reader gets null
		/// whenever the sender did not include one.
		/// </summary>
		private BlackMarketProto _blackMarket;
		[ProtoMember(4, IsRequired = false, Name="blackMarket", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BlackMarketProto blackMarket
		{
			get { return _blackMarket; }
			set { _blackMarket = value; }
		}

		/// <summary>
		/// Unlike the single ItemProto reward in GuildShopBuyResponseProto, this field is a list
		/// and has no setter.
		/// </summary>
		private readonly List<ItemProto> _reward = new List<ItemProto>();
		[ProtoMember(5, Name="reward", DataFormat = DataFormat.Default)]
		public List<ItemProto> reward
		{
			get { return _reward; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
