/*
 * Holds the state of the black market as a protobuf-net message: counters and a refresh price, one
 * npcPot held apart and a potList of further BlackMarketPotProto entries. The scalars are optional
 * and omitted at zero; npcPot is omitted when null and potList when empty. npcPotID and
 * showPlayerHitID are plain ints, and nothing in this class ties them to the id of npcPot or of
 * any pot in potList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BlackMarketProto")]
	public class BlackMarketProto : IExtensible
	{
		private int _npcPotID;
		[ProtoMember(1, IsRequired = false, Name="npcPotID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int npcPotID
		{
			get { return _npcPotID; }
			set { _npcPotID = value; }
		}

		private int _showPlayerHitID;
		[ProtoMember(2, IsRequired = false, Name="showPlayerHitID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int showPlayerHitID
		{
			get { return _showPlayerHitID; }
			set { _showPlayerHitID = value; }
		}

		private int _hitNum;
		[ProtoMember(3, IsRequired = false, Name="hitNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hitNum
		{
			get { return _hitNum; }
			set { _hitNum = value; }
		}

		private int _captureNum;
		[ProtoMember(4, IsRequired = false, Name="captureNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int captureNum
		{
			get { return _captureNum; }
			set { _captureNum = value; }
		}

		private int _refreshNum;
		[ProtoMember(5, IsRequired = false, Name="refreshNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int refreshNum
		{
			get { return _refreshNum; }
			set { _refreshNum = value; }
		}

		/// <summary>
		/// Encoded as a varint with TwosComplement, so a negative price would take ten bytes on the
		/// wire while 0 takes none.
		/// </summary>
		private int _refreshPrice;
		[ProtoMember(6, IsRequired = false, Name="refreshPrice", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int refreshPrice
		{
			get { return _refreshPrice; }
			set { _refreshPrice = value; }
		}

		private BlackMarketPotProto _npcPot;
		[ProtoMember(7, IsRequired = false, Name="npcPot", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BlackMarketPotProto npcPot
		{
			get { return _npcPot; }
			set { _npcPot = value; }
		}

		/// <summary>
		/// Read-only field, so deserialization appends pots to the existing list rather than
		/// replacing it; merging a second message into the same instance therefore adds its pots
		/// after the ones already held.
		/// </summary>
		private readonly List<BlackMarketPotProto> _potList = new List<BlackMarketPotProto>();
		[ProtoMember(8, Name="potList", DataFormat = DataFormat.Default)]
		public List<BlackMarketPotProto> potList
		{
			get { return _potList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
