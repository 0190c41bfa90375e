/*
 * Reports the result of a stage boss fight together with where play goes next and the attempt
 * counters. result is the only required field; the rest are optional integers or longs, each
 * skipped at 0. Because 0 and a missing field read back the same, a receiver cannot tell a next id
 * of 0 from a next id that was never sent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageBossBattleResultProto")]
	public class StageBossBattleResultProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _stageId;
		[ProtoMember(2, IsRequired = false, Name="stageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageId
		{
			get { return _stageId; }
			set { _stageId = value; }
		}

		private int _rankId;
		[ProtoMember(3, IsRequired = false, Name="rankId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		/// <summary>
		/// The three next ids are independent fields; nothing in the class ties them to stageId or
		/// rankId above, so any combination is written as set.
		/// </summary>
		private int _nextBigStageId;
		[ProtoMember(4, IsRequired = false, Name="nextBigStageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextBigStageId
		{
			get { return _nextBigStageId; }
			set { _nextBigStageId = value; }
		}

		private int _nextSmallStageId;
		[ProtoMember(5, IsRequired = false, Name="nextSmallStageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextSmallStageId
		{
			get { return _nextSmallStageId; }
			set { _nextSmallStageId = value; }
		}

		private int _nextRankId;
		[ProtoMember(6, IsRequired = false, Name="nextRankId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextRankId
		{
			get { return _nextRankId; }
			set { _nextRankId = value; }
		}

		/// <summary>
		/// battleTimes and stageTimes are separate counters on the wire; neither is derived from
		/// the other here.
		/// </summary>
		private int _battleTimes;
		[ProtoMember(7, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleTimes
		{
			get { return _battleTimes; }
			set { _battleTimes = value; }
		}

		private int _stageTimes;
		[ProtoMember(8, IsRequired = false, Name="stageTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageTimes
		{
			get { return _stageTimes; }
			set { _stageTimes = value; }
		}

		/// <summary>
		/// Neither star nor maxStar is bounded by the class, so both are written exactly as set.
		/// </summary>
		private int _star;
		[ProtoMember(9, IsRequired = false, Name="star", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}

		private int _maxStar;
		[ProtoMember(10, IsRequired = false, Name="maxStar", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxStar
		{
			get { return _maxStar; }
			set { _maxStar = value; }
		}

		/// <summary>
		/// A long varint, so a lastChallengeFailTime beyond the int range still round-trips, and 0
		/// means the field was not sent.
		/// </summary>
		private long _lastChallengeFailTime;
		[ProtoMember(11, IsRequired = false, Name="lastChallengeFailTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastChallengeFailTime
		{
			get { return _lastChallengeFailTime; }
			set { _lastChallengeFailTime = value; }
		}

		/// <summary>
		/// An int counter omitted at 0, so a reader that finds no field treats the count as 0.
		/// </summary>
		private int _hardStageFailTimesToday;
		[ProtoMember(12, IsRequired = false, Name="hardStageFailTimesToday", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hardStageFailTimesToday
		{
			get { return _hardStageFailTimesToday; }
			set { _hardStageFailTimesToday = value; }
		}

		/// <summary>
		/// Keeps fields this class does not declare, so they are written back out; it is created
		/// only when requested with createIfMissing.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
