/*
 * Reports the end of a stage battle with a required rankId and an optional stageId, result,
 * battleTime and nested BattleDetailInfoProto. Fields that match their DefaultValue are omitted,
 * so a result of 0, a battleTime of 0L or a null battleInfo add nothing to the message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The end of a stage boss battle (normal or hard mode). result is 1 when the boss was
	/// beaten; battleTime is in milliseconds.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageBattleEndRequestProto")]
	public class StageBattleEndRequestProto : IExtensible
	{
		/// <summary>
		/// rankId is field 1 and the only required field, so it is written even when it is 0.
		/// </summary>
		private int _rankId;
		[ProtoMember(1, IsRequired = true, Name="rankId", DataFormat = DataFormat.TwosComplement)]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private int _stageId;
		[ProtoMember(2, IsRequired = false, Name="stageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int stageId
		{
			get { return _stageId; }
			set { _stageId = value; }
		}

		private int _result;
		[ProtoMember(3, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// A long varint, so a battleTime of 90000 takes three bytes plus its tag, and values
		/// beyond the int range still fit.
		/// </summary>
		private long _battleTime;
		[ProtoMember(4, IsRequired = false, Name="battleTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long battleTime
		{
			get { return _battleTime; }
			set { _battleTime = value; }
		}

		/// <summary>
		/// When set, the nested message goes out as length-prefixed field 5; left null, nothing is
		/// written and a reader gets null back.
		/// </summary>
		private BattleDetailInfoProto _battleInfo;
		[ProtoMember(5, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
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
