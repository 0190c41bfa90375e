/*
 * Gathers a current and highest level, a challenge time, an optional opponent, a list of retinue
 * formations and a list of reward items. Scalars are omitted at zero and the lists are readonly
 * and never null, so an untouched instance writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GreateSecretPlaceProto")]
	public class GreateSecretPlaceProto : IExtensible
	{
		private int _level;
		[ProtoMember(1, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _highestLevel;
		/// <summary>
		/// Nothing here keeps highestLevel at or above level; the two are set independently.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="highestLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int highestLevel
		{
			get { return _highestLevel; }
			set { _highestLevel = value; }
		}

		private long _challengeTime;
		/// <summary>
		/// A long varint takes up to ten bytes; this class fixes no unit for the value.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="challengeTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long challengeTime
		{
			get { return _challengeTime; }
			set { _challengeTime = value; }
		}

		private OpponentProto _opponent;
		/// <summary>
		/// Null means no opponent, and tag 4 is then absent.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="opponent", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public OpponentProto opponent
		{
			get { return _opponent; }
			set { _opponent = value; }
		}

		private readonly List<RetinueFormationProto> _retinueFormationList = new List<RetinueFormationProto>();
		[ProtoMember(5, Name="retinueFormationList", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> retinueFormationList
		{
			get { return _retinueFormationList; }
		}

		private readonly List<ItemProto> _rewardItemList = new List<ItemProto>();
		[ProtoMember(6, Name="rewardItemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardItemList
		{
			get { return _rewardItemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
