/*
 * Groups a rank and big-stage pair with two repeated fields as a protobuf-net message: sentLevels
 * as plain ints and smallStages as nested BossSmallStageProto messages. Both lists are created
 * empty and filled in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// One opened big stage of one rank: its small stages and the star reward levels already claimed.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BossBigStageProto")]
	public class BossBigStageProto : IExtensible
	{
		private int _rankID;
		[ProtoMember(1, IsRequired = false, Name="rankID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankID
		{
			get { return _rankID; }
			set { _rankID = value; }
		}

		private int _bigStageID;
		[ProtoMember(2, IsRequired = false, Name="bigStageID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bigStageID
		{
			get { return _bigStageID; }
			set { _bigStageID = value; }
		}

		/// <summary>
		/// Not packed, so each level is written with its own tag-3 key; duplicate values are kept
		/// as sent, since a List does no de-duplication.
		/// </summary>
		private readonly List<int> _sentLevels = new List<int>();
		[ProtoMember(3, Name="sentLevels", DataFormat = DataFormat.TwosComplement)]
		public List<int> sentLevels
		{
			get { return _sentLevels; }
		}

		/// <summary>
		/// Order follows the order in which the stages appear on the wire.
		/// </summary>
		private readonly List<BossSmallStageProto> _smallStages = new List<BossSmallStageProto>();
		[ProtoMember(4, Name="smallStages", DataFormat = DataFormat.Default)]
		public List<BossSmallStageProto> smallStages
		{
			get { return _smallStages; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
