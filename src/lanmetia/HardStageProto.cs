/*
 * Holds a nested BossStageInfoProto, a long for the time of the last failed challenge and an int
 * count of failures, all optional and omitted when null or 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Hard-mode stage state: boss progress and today's failures.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="HardStageProto")]
	public class HardStageProto : IExtensible
	{
		private BossStageInfoProto _hardBossInfo;
		[ProtoMember(1, IsRequired = false, Name="hardBossInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BossStageInfoProto hardBossInfo
		{
			get { return _hardBossInfo; }
			set { _hardBossInfo = value; }
		}

		/// <summary>
		/// Plain varint long with 0 as its default, so a reader sees 0 both when the sender stored
		/// 0 and when it left the field out.
		/// </summary>
		private long _lastChallengeFailTime;
		[ProtoMember(2, IsRequired = false, Name="lastChallengeFailTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastChallengeFailTime
		{
			get { return _lastChallengeFailTime; }
			set { _lastChallengeFailTime = value; }
		}

		/// <summary>
		/// Nothing in this class resets or limits this count; it holds whatever the sender wrote.
		/// </summary>
		private int _failTimesToday;
		[ProtoMember(3, IsRequired = false, Name="failTimesToday", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int failTimesToday
		{
			get { return _failTimesToday; }
			set { _failTimesToday = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
