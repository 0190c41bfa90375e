/*
 * Describes the outcome of one stage step as a protobuf-net message: a required result code, stage
 * and rank ids, a progress value, a next-process id and up to three nested messages for a level-up
 * and the current and next stage details. The nested message fields start null and are not written
 * while null, so a reader must check them before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageStepProto")]
	public class StageStepProto : IExtensible
	{
		/// <summary>
		/// Marked IsRequired, so result is written even when it is 0; every other member here is
		/// left out when it holds its default.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _currentStageId;
		[ProtoMember(2, IsRequired = false, Name="currentStageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentStageId
		{
			get { return _currentStageId; }
			set { _currentStageId = value; }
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
		/// Encoded as a fixed eight-byte double; 0.0 is not sent.
		/// </summary>
		private double _progress;
		[ProtoMember(4, IsRequired = false, Name="progress", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		/// <summary>
		/// Null by default, matching its DefaultValue; the nested message is written only when the
		/// reference is set, and an absent field leaves it null after reading.
		/// </summary>
		private MasterLevelUpProto _heroLevelUp;
		[ProtoMember(5, IsRequired = false, Name="heroLevelUp", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MasterLevelUpProto heroLevelUp
		{
			get { return _heroLevelUp; }
			set { _heroLevelUp = value; }
		}

		private NormalStageDetailProto _detail;
		[ProtoMember(6, IsRequired = false, Name="detail", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public NormalStageDetailProto detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private int _nextProcessId;
		[ProtoMember(7, IsRequired = false, Name="nextProcessId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextProcessId
		{
			get { return _nextProcessId; }
			set { _nextProcessId = value; }
		}

		/// <summary>
		/// Uses the same NormalStageDetailProto type as detail but field number 8, so the two are
		/// told apart on the wire only by number.
		/// </summary>
		private NormalStageDetailProto _nextDetail;
		[ProtoMember(8, IsRequired = false, Name="nextDetail", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public NormalStageDetailProto nextDetail
		{
			get { return _nextDetail; }
			set { _nextDetail = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
