/*
 * Reports the outcome of one move as a protobuf-net message of sixteen fields: three required ints
 * (currentIndex, beliefPoint, beliefThisRound), optional scalars that are omitted when 0 or false,
 * a repeated IntIntProto list, and an optional nested BeliefGoResultProto of this same type. The
 * self-typed field lets one result hold another, which can hold a further one, forming a chain
 * that ends at the first null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefGoResultProto")]
	public class BeliefGoResultProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Unlike result in the response messages, result here is optional, so a 0 is never written
		/// and a missing field reads as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _currentIndex;
		/// <summary>
		/// Required: written on every serialization, including when it is 0.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="currentIndex", DataFormat = DataFormat.TwosComplement)]
		public int currentIndex
		{
			get { return _currentIndex; }
			set { _currentIndex = value; }
		}

		private int _beliefPoint;
		[ProtoMember(3, IsRequired = true, Name="beliefPoint", DataFormat = DataFormat.TwosComplement)]
		public int beliefPoint
		{
			get { return _beliefPoint; }
			set { _beliefPoint = value; }
		}

		private int _beliefThisRound;
		[ProtoMember(4, IsRequired = true, Name="beliefThisRound", DataFormat = DataFormat.TwosComplement)]
		public int beliefThisRound
		{
			get { return _beliefThisRound; }
			set { _beliefThisRound = value; }
		}

		private int _eventId;
		[ProtoMember(5, IsRequired = false, Name="eventId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}

		private int _eventGainValue;
		[ProtoMember(6, IsRequired = false, Name="eventGainValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int eventGainValue
		{
			get { return _eventGainValue; }
			set { _eventGainValue = value; }
		}

		private int _bossId;
		[ProtoMember(7, IsRequired = false, Name="bossId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossId
		{
			get { return _bossId; }
			set { _bossId = value; }
		}

		private int _difficulty;
		[ProtoMember(8, IsRequired = false, Name="difficulty", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}

		private int _battleAddPct;
		[ProtoMember(9, IsRequired = false, Name="battleAddPct", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleAddPct
		{
			get { return _battleAddPct; }
			set { _battleAddPct = value; }
		}

		private long _seed;
		/// <summary>
		/// 64-bit two's-complement varint; a positive seed below 128 costs one byte, while any
		/// negative seed costs ten.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name="seed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long seed
		{
			get { return _seed; }
			set { _seed = value; }
		}

		private int _step;
		[ProtoMember(11, IsRequired = false, Name="step", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int step
		{
			get { return _step; }
			set { _step = value; }
		}

		private bool _isWaitingForBuild;
		[ProtoMember(12, IsRequired = false, Name="isWaitingForBuild", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isWaitingForBuild
		{
			get { return _isWaitingForBuild; }
			set { _isWaitingForBuild = value; }
		}

		private BeliefGoResultProto _moveByEvent;
		/// <summary>
		/// Nested instance of this same class, written as a length-prefixed submessage only when
		/// non-null; each nested level can carry its own moveByEvent, so a chain of N results adds
		/// N nested length prefixes.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name="moveByEvent", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BeliefGoResultProto moveByEvent
		{
			get { return _moveByEvent; }
			set { _moveByEvent = value; }
		}

		private int _diceNum;
		[ProtoMember(14, IsRequired = false, Name="diceNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diceNum
		{
			get { return _diceNum; }
			set { _diceNum = value; }
		}

		/// <summary>
		/// Readonly list filled in place; deserializing appends entries, so merging into an
		/// instance that already holds entries adds to them.
		/// </summary>
		private readonly List<IntIntProto> _bufferList = new List<IntIntProto>();
		[ProtoMember(15, Name="bufferList", DataFormat = DataFormat.Default)]
		public List<IntIntProto> bufferList
		{
			get { return _bufferList; }
		}

		private int _beliefAddPct;
		/// <summary>
		/// Field numbers above 15 need a two-byte tag: 16 &lt;&lt; 3 is 128, which exceeds the 127
		/// that fits in one varint byte, so a non-zero beliefAddPct costs two tag bytes plus its
		/// value.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name="beliefAddPct", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int beliefAddPct
		{
			get { return _beliefAddPct; }
			set { _beliefAddPct = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
