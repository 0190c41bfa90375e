/*
 * Survival-mode record holding a best wave, a best time and a count named restTimes, all optional
 * ints that decode to 0 when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SurvivalProto")]
	public class SurvivalProto : IExtensible
	{
		private int _bestWave;
		/// <summary>
		/// With a DefaultValue of 0, protobuf-net skips the field while it is 0, so a fresh record
		/// serializes to an empty message.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="bestWave", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bestWave
		{
			get { return _bestWave; }
			set { _bestWave = value; }
		}

		private int _bestTime;
		[ProtoMember(2, IsRequired = false, Name="bestTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bestTime
		{
			get { return _bestTime; }
			set { _bestTime = value; }
		}

		private int _restTimes;
		/// <summary>
		/// Negative counts are legal on the wire and cost ten bytes each as TwosComplement varints.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="restTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int restTimes
		{
			get { return _restTimes; }
			set { _restTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
