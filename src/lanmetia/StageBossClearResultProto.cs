/*
 * Reports a cleared stage boss: a required result, the stage and rank, battle and stage counters,
 * the boss id and level, gold and exp as doubles, and a repeated ItemProto list. Optional fields
 * that equal 0 or 0.0 are left out on write and restored as 0 on read, and the items list is
 * filled in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageBossClearResultProto")]
	public class StageBossClearResultProto : IExtensible
	{
		/// <summary>
		/// Required, so result is written even when it is 0, and every message carries at least
		/// this field.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _stageId;
		[ProtoMember(2, IsRequired = false, Name="stageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageId
		{
			get { return _stageId; }
			set { _stageId = value; }
		}

		private int _rankId;
		[ProtoMember(3, IsRequired = false, Name="rankId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private int _battleTimes;
		[ProtoMember(4, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleTimes
		{
			get { return _battleTimes; }
			set { _battleTimes = value; }
		}

		private int _bossId;
		[ProtoMember(5, IsRequired = false, Name="bossId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossId
		{
			get { return _bossId; }
			set { _bossId = value; }
		}

		private int _bossLevel;
		[ProtoMember(6, IsRequired = false, Name="bossLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossLevel
		{
			get { return _bossLevel; }
			set { _bossLevel = value; }
		}

		/// <summary>
		/// Doubles are written as a fixed eight bytes, so a gold of 1.5 takes nine bytes with its
		/// tag, while 0.0 takes none.
		/// </summary>
		private double _gold;
		[ProtoMember(7, IsRequired = false, Name="gold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		private double _exp;
		[ProtoMember(8, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private int _stageTimes;
		[ProtoMember(9, IsRequired = false, Name="stageTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageTimes
		{
			get { return _stageTimes; }
			set { _stageTimes = value; }
		}

		/// <summary>
		/// Each ItemProto goes out length-prefixed as field 10, in list order, and the getter
		/// always returns this same list.
		/// </summary>
		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(10, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
