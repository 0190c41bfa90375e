/*
 * Answers leaving a stage with a required result, an optional stageId and stageType, and an
 * optional nested NormalStageOpenProto.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageLeaveProto")]
	public class StageLeaveProto : IExtensible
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

		/// <summary>
		/// stageType is a plain int with a default of 0; the class itself maps it to nothing.
		/// </summary>
		private int _stageType;
		[ProtoMember(3, IsRequired = false, Name="stageType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageType
		{
			get { return _stageType; }
			set { _stageType = value; }
		}

		/// <summary>
		/// Null unless set: when present it is written as length-prefixed field 4; otherwise
		/// nothing is sent and a reader sees null, so callers check it before use.
		/// </summary>
		private NormalStageOpenProto _openedStageDetail;
		[ProtoMember(4, IsRequired = false, Name="openedStageDetail", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public NormalStageOpenProto openedStageDetail
		{
			get { return _openedStageDetail; }
			set { _openedStageDetail = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
