/*
 * Holds the whole board state as one message: a repeated list of BeliefBlockProto blocks, required
 * ints such as currentBlockIndex, diceNum, beliefAddPct and battleAddPct, and optional counters.
 * Required fields 2 to 8 are always written even at 0, while the optional ones at fields 9 to 11
 * are dropped when 0. The repeated lists are get-only and filled in place by the serializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefProto")]
	public class BeliefProto : IExtensible
	{
		/// <summary>
		/// Blocks are written in list order; each block also carries its own index field, which
		/// nothing in this class ties to its list position.
		/// </summary>
		private readonly List<BeliefBlockProto> _blocks = new List<BeliefBlockProto>();
		[ProtoMember(1, Name="blocks", DataFormat = DataFormat.Default)]
		public List<BeliefBlockProto> blocks
		{
			get { return _blocks; }
		}

		private int _currentBlockIndex;
		[ProtoMember(2, IsRequired = true, Name="currentBlockIndex", DataFormat = DataFormat.TwosComplement)]
		public int currentBlockIndex
		{
			get { return _currentBlockIndex; }
			set { _currentBlockIndex = value; }
		}

		private int _diceNum;
		[ProtoMember(3, IsRequired = true, Name="diceNum", DataFormat = DataFormat.TwosComplement)]
		public int diceNum
		{
			get { return _diceNum; }
			set { _diceNum = value; }
		}

		private int _beliefPoint;
		[ProtoMember(4, IsRequired = true, Name="beliefPoint", DataFormat = DataFormat.TwosComplement)]
		public int beliefPoint
		{
			get { return _beliefPoint; }
			set { _beliefPoint = value; }
		}

		private int _beliefThisRound;
		[ProtoMember(5, IsRequired = true, Name="beliefThisRound", DataFormat = DataFormat.TwosComplement)]
		public int beliefThisRound
		{
			get { return _beliefThisRound; }
			set { _beliefThisRound = value; }
		}

		/// <summary>
		/// Repeated IntIntProto pairs; an empty list emits no bytes for field 6.
		/// </summary>
		private readonly List<IntIntProto> _eventIds = new List<IntIntProto>();
		[ProtoMember(6, Name="eventIds", DataFormat = DataFormat.Default)]
		public List<IntIntProto> eventIds
		{
			get { return _eventIds; }
		}

		private int _beliefAddPct;
		[ProtoMember(7, IsRequired = true, Name="beliefAddPct", DataFormat = DataFormat.TwosComplement)]
		public int beliefAddPct
		{
			get { return _beliefAddPct; }
			set { _beliefAddPct = value; }
		}

		private int _battleAddPct;
		[ProtoMember(8, IsRequired = true, Name="battleAddPct", DataFormat = DataFormat.TwosComplement)]
		public int battleAddPct
		{
			get { return _battleAddPct; }
			set { _battleAddPct = value; }
		}

		private int _buyDiceNumToday;
		/// <summary>
		/// Optional with default 0, so 0 is never sent and a reader sees 0 for both a sent 0 and an
		/// absent field.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name="buyDiceNumToday", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyDiceNumToday
		{
			get { return _buyDiceNumToday; }
			set { _buyDiceNumToday = value; }
		}

		private int _buyMobileDiceNumToday;
		[ProtoMember(10, IsRequired = false, Name="buyMobileDiceNumToday", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyMobileDiceNumToday
		{
			get { return _buyMobileDiceNumToday; }
			set { _buyMobileDiceNumToday = value; }
		}
		/// <summary>
		/// With default 0, a waitingForBuildIndex of 0 is not sent, so 0 and unset read the same.
		/// </summary>
		private int _waitingForBuildIndex;
		[ProtoMember(11, IsRequired = false, Name="waitingForBuildIndex", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int waitingForBuildIndex
		{
			get { return _waitingForBuildIndex; }
			set { _waitingForBuildIndex = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
