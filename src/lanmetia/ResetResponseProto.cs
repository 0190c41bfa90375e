/*
 * Has the same shape as the other reset replies: a required result code in field 1 and an optional
 * battleTimes count in field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ResetResponseProto")]
	public class ResetResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// IsRequired puts result on the wire on every encode, so a result of 0 is still sent,
		/// unlike battleTimes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _battleTimes;
		[ProtoMember(2, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleTimes
		{
			get { return _battleTimes; }
			set { _battleTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
