/*
 * Groups card data for protobuf-net in two separate repeated lists of CardProto under tags 1 and
 * 2, plus three int counters. A card placed in both lists would be written twice, because nothing
 * here checks for overlap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CardsProto")]
	public class CardsProto : IExtensible
	{
		/// <summary>
		/// Both lists are readonly and start empty; deserializing into an existing instance adds to
		/// whatever cards they already hold.
		/// </summary>
		private readonly List<CardProto> _cards = new List<CardProto>();
		[ProtoMember(1, Name="cards", DataFormat = DataFormat.Default)]
		public List<CardProto> cards
		{
			get { return _cards; }
		}

		private readonly List<CardProto> _cardsInMarket = new List<CardProto>();
		[ProtoMember(2, Name="cardsInMarket", DataFormat = DataFormat.Default)]
		public List<CardProto> cardsInMarket
		{
			get { return _cardsInMarket; }
		}

		private int _nextCardInstId;
		[ProtoMember(3, IsRequired = false, Name="nextCardInstId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextCardInstId
		{
			get { return _nextCardInstId; }
			set { _nextCardInstId = value; }
		}

		private int _bestCardId;
		[ProtoMember(4, IsRequired = false, Name="bestCardId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bestCardId
		{
			get { return _bestCardId; }
			set { _bestCardId = value; }
		}

		/// <summary>
		/// Tag 5; nothing in this class compares it to the size of cards.
		/// </summary>
		private int _cardNumLimit;
		[ProtoMember(5, IsRequired = false, Name="cardNumLimit", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cardNumLimit
		{
			get { return _cardNumLimit; }
			set { _cardNumLimit = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
