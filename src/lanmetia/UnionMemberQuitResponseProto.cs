/*
 * Returns a required result plus an optional long lastQuitTime.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionMemberQuitResponseProto")]
	public class UnionMemberQuitResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private long _lastQuitTime;
		/// <summary>
		/// lastQuitTime has the same long varint type as UnionInfoProto.lastQuitTime but sits at
		/// tag 2 here. It is omitted at 0 and reads as 0 when missing.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="lastQuitTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastQuitTime
		{
			get { return _lastQuitTime; }
			set { _lastQuitTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
