/*
 * Carries a reply with a result code and two longs, currentHangupTime and endTime, all optional
 * varints that default to 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="HangupEndResponseProto")]
	public class HangupEndResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// The two longs are independent, and nothing here derives one from the other or from the
		/// startTime in HangupBeginResponseProto.
		/// </summary>
		private long _currentHangupTime;
		[ProtoMember(2, IsRequired = false, Name="currentHangupTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long currentHangupTime
		{
			get { return _currentHangupTime; }
			set { _currentHangupTime = value; }
		}

		private long _endTime;
		[ProtoMember(3, IsRequired = false, Name="endTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
