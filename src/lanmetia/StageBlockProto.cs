/*
 * Describes one block in full: index, type, contentId and seed, a nested reward, a stamina change,
 * a repeated eliteAPct list, an emptyBlockExp double and a nested master level-up. Every field is
 * optional; scalars are skipped at 0 and the three nested messages at null, so a reader must check
 * reward, staminaChange and levelUpMaster for null before using them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageBlockProto")]
	public class StageBlockProto : IExtensible
	{
		private int _index;
		[ProtoMember(1, IsRequired = false, Name="index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private int _type;
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _contentId;
		[ProtoMember(3, IsRequired = false, Name="contentId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int contentId
		{
			get { return _contentId; }
			set { _contentId = value; }
		}

		/// <summary>
		/// seed is a 64-bit varint; negative seeds round-trip but take ten bytes on the wire.
		/// </summary>
		private long _seed;
		[ProtoMember(4, IsRequired = false, Name="seed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long seed
		{
			get { return _seed; }
			set { _seed = value; }
		}

		private RewardProto _reward;
		[ProtoMember(5, IsRequired = false, Name="reward", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public RewardProto reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private StaminaChangeProto _staminaChange;
		[ProtoMember(6, IsRequired = false, Name="staminaChange", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public StaminaChangeProto staminaChange
		{
			get { return _staminaChange; }
			set { _staminaChange = value; }
		}

		/// <summary>
		/// Repeated ints written with one tag per value; the list is never null, and order and
		/// duplicates survive a round trip, so a value's position in the list is kept.
		/// </summary>
		private readonly List<int> _eliteAPct = new List<int>();
		[ProtoMember(7, Name="eliteAPct", DataFormat = DataFormat.TwosComplement)]
		public List<int> eliteAPct
		{
			get { return _eliteAPct; }
		}

		/// <summary>
		/// A fixed eight-byte double, skipped when it is exactly 0.0.
		/// </summary>
		private double _emptyBlockExp;
		[ProtoMember(8, IsRequired = false, Name="emptyBlockExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double emptyBlockExp
		{
			get { return _emptyBlockExp; }
			set { _emptyBlockExp = value; }
		}

		private MasterLevelUpProto _levelUpMaster;
		[ProtoMember(9, IsRequired = false, Name="levelUpMaster", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MasterLevelUpProto levelUpMaster
		{
			get { return _levelUpMaster; }
			set { _levelUpMaster = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
