/*
 * Marks a stage as complete with a required result, an optional stageId and a repeated list of
 * NormalStageDetailProto entries; result is written even when it is 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageCompleteProto")]
	public class StageCompleteProto : IExtensible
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
		/// The list has no setter: deserialization appends to the instance made here, order is
		/// kept, and with zero entries field 3 is not written.
		/// </summary>
		private readonly List<NormalStageDetailProto> _details = new List<NormalStageDetailProto>();
		[ProtoMember(3, Name="details", DataFormat = DataFormat.Default)]
		public List<NormalStageDetailProto> details
		{
			get { return _details; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
