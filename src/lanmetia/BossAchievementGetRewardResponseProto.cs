/*
 * Holds the reply to claiming a boss achievement reward as a protobuf-net message: a result code
 * plus the rank, big stage and level it applies to. All four ints are optional varints omitted at
 * zero, so a reply carrying only a result leaves the other three reading 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BossAchievementGetRewardResponseProto")]
	public class BossAchievementGetRewardResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _rankID;
		[ProtoMember(2, IsRequired = false, Name="rankID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankID
		{
			get { return _rankID; }
			set { _rankID = value; }
		}

		private int _bigStageID;
		[ProtoMember(3, IsRequired = false, Name="bigStageID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bigStageID
		{
			get { return _bigStageID; }
			set { _bigStageID = value; }
		}

		/// <summary>
		/// rankID and bigStageID mirror the pair in BossBigStageProto, while level here is a single
		/// int rather than a list like sentLevels.
		/// </summary>
		private int _level;
		[ProtoMember(4, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
