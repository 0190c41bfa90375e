/*
 * Summarizes a normal-stage run: a required result code; the stage's id, type, level, boss,
 * progress, difficulty and rank; a list of NormalStageDetailProto entries; and the most recent
 * enemy and progress. Tags 1 through 11 are fixed, with details at tag 9 between scalars. Changing
 * an existing tag number breaks reading of messages written with the old one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="NormalStageBriefProto")]
	public class NormalStageBriefProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Required, so even a zero result is written; every other scalar here is optional and
		/// skipped when it equals zero.
		/// </summary>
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

		private int _stageType;
		[ProtoMember(3, IsRequired = false, Name="stageType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageType
		{
			get { return _stageType; }
			set { _stageType = value; }
		}

		private int _level;
		[ProtoMember(4, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _bossId;
		[ProtoMember(5, IsRequired = false, Name="bossId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossId
		{
			get { return _bossId; }
			set { _bossId = value; }
		}

		/// <summary>
		/// progress is a double stored as a fixed 8-byte field; the code places no range on it.
		/// </summary>
		private double _progress;
		[ProtoMember(6, IsRequired = false, Name="progress", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		private int _difficulty;
		[ProtoMember(7, IsRequired = false, Name="difficulty", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}

		private int _rankId;
		[ProtoMember(8, IsRequired = false, Name="rankId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		/// <summary>
		/// Each NormalStageDetailProto is written as its own length-delimited tag-9 entry, and list
		/// order is preserved when read back.
		/// </summary>
		private readonly List<NormalStageDetailProto> _details = new List<NormalStageDetailProto>();
		[ProtoMember(9, Name="details", DataFormat = DataFormat.Default)]
		public List<NormalStageDetailProto> details
		{
			get { return _details; }
		}

		/// <summary>
		/// recentFightingEnemyId is a varint; zero reads back the same as an absent field.
		/// </summary>
		private int _recentFightingEnemyId;
		[ProtoMember(10, IsRequired = false, Name="recentFightingEnemyId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int recentFightingEnemyId
		{
			get { return _recentFightingEnemyId; }
			set { _recentFightingEnemyId = value; }
		}

		/// <summary>
		/// recentProgress is a double kept apart from progress; the class does not keep the two in
		/// step.
		/// </summary>
		private double _recentProgress;
		[ProtoMember(11, IsRequired = false, Name="recentProgress", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double recentProgress
		{
			get { return _recentProgress; }
			set { _recentProgress = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
