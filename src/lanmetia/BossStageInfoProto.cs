using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Stage boss progress of one mode (normal, or hard inside HardStageProto): one entry per rank
	/// and big stage the player has opened.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BossStageInfoProto")]
	public class BossStageInfoProto : IExtensible
	{
		private readonly List<BossBigStageProto> _bigStages = new List<BossBigStageProto>();
		[ProtoMember(1, Name="bigStages", DataFormat = DataFormat.Default)]
		public List<BossBigStageProto> bigStages
		{
			get { return _bigStages; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
