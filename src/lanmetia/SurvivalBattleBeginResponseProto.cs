/*
 * Response at the start of a survival battle: a required status code plus an optional
 * SurvivalWaveProto.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SurvivalBattleBeginResponseProto")]
	public class SurvivalBattleBeginResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private SurvivalWaveProto _wave;
		/// <summary>
		/// Optional sub-message: when null it is left out of the stream, and a reader that gets no
		/// tag 2 keeps it null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="wave", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SurvivalWaveProto wave
		{
			get { return _wave; }
			set { _wave = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
