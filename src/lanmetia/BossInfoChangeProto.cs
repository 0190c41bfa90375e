/*
 * Reports a change to a boss as a protobuf-net message: an int changeType and the WantedBossProto
 * it concerns. A changeType of 0 is not written, and bossInfo stays null when the sender leaves it
 * out, so readers must handle a null bossInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BossInfoChangeProto")]
	public class BossInfoChangeProto : IExtensible
	{
		private int _changeType;
		[ProtoMember(1, IsRequired = false, Name="changeType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int changeType
		{
			get { return _changeType; }
			set { _changeType = value; }
		}

		private WantedBossProto _bossInfo;
		[ProtoMember(2, IsRequired = false, Name="bossInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WantedBossProto bossInfo
		{
			get { return _bossInfo; }
			set { _bossInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
