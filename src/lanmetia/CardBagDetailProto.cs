/*
 * Describes one card bag for protobuf-net, with eight optional varint scalars under tags 1 to 8,
 * one optional nested DrawCardRewardProto and a repeated DrawCardRewardProto list. The single
 * weekCard and the entries of drawCardRewardList share a message type but travel under separate
 * tags, 9 and 10, so they never mix on read. Scalars equal to zero are left off the wire. The
 * nested message is left off when null, and the list is left off when empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CardBagDetailProto")]
	public class CardBagDetailProto : IExtensible
	{
		private int _cardType;
		[ProtoMember(1, IsRequired = false, Name="cardType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cardType
		{
			get { return _cardType; }
			set { _cardType = value; }
		}

		private int _consumeType;
		[ProtoMember(2, IsRequired = false, Name="consumeType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int consumeType
		{
			get { return _consumeType; }
			set { _consumeType = value; }
		}

		private int _consumeOneTime;
		[ProtoMember(3, IsRequired = false, Name="consumeOneTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int consumeOneTime
		{
			get { return _consumeOneTime; }
			set { _consumeOneTime = value; }
		}

		/// <summary>
		/// Tag 4 sits beside consumeOneTime at tag 3; the class keeps no relation between the two,
		/// so any ratio between them is up to the sender.
		/// </summary>
		private int _consumeTenTimes;
		[ProtoMember(4, IsRequired = false, Name="consumeTenTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int consumeTenTimes
		{
			get { return _consumeTenTimes; }
			set { _consumeTenTimes = value; }
		}

		private int _freeRecruitTimes;
		[ProtoMember(5, IsRequired = false, Name="freeRecruitTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int freeRecruitTimes
		{
			get { return _freeRecruitTimes; }
			set { _freeRecruitTimes = value; }
		}

		/// <summary>
		/// Tag 6, a long varint; 0 is the default and is omitted, so an absent value and 0 read
		/// alike.
		/// </summary>
		private long _lastRecruitTime;
		[ProtoMember(6, IsRequired = false, Name="lastRecruitTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastRecruitTime
		{
			get { return _lastRecruitTime; }
			set { _lastRecruitTime = value; }
		}

		private int _sureTimes;
		[ProtoMember(7, IsRequired = false, Name="sureTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sureTimes
		{
			get { return _sureTimes; }
			set { _sureTimes = value; }
		}

		private int _vipLevel;
		[ProtoMember(8, IsRequired = false, Name="vipLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		/// <summary>
		/// Null until set or read; since null is the declared default, a missing tag 9 leaves it
		/// null rather than an empty instance.
		/// </summary>
		private DrawCardRewardProto _weekCard;
		[ProtoMember(9, IsRequired = false, Name="weekCard", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public DrawCardRewardProto weekCard
		{
			get { return _weekCard; }
			set { _weekCard = value; }
		}

		private readonly List<DrawCardRewardProto> _drawCardRewardList = new List<DrawCardRewardProto>();
		[ProtoMember(10, Name="drawCardRewardList", DataFormat = DataFormat.Default)]
		public List<DrawCardRewardProto> drawCardRewardList
		{
			get { return _drawCardRewardList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
