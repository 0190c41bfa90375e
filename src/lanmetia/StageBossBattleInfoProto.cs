/*
 * Describes a stage boss fight: a required result, the stage, rank, difficulty, enemy and its
 * level, a repeated ItemProto list, and gold and exp as doubles. Only result is forced onto the
 * wire; every other field is dropped at its default, so, for example, a message with result 1 and
 * gold 0 carries no gold field at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageBossBattleInfoProto")]
	public class StageBossBattleInfoProto : IExtensible
	{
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

		private int _difficulty;
		[ProtoMember(4, IsRequired = false, Name="difficulty", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}

		private int _enemyId;
		[ProtoMember(5, IsRequired = false, Name="enemyId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyId
		{
			get { return _enemyId; }
			set { _enemyId = value; }
		}

		/// <summary>
		/// Items sit in a read-only list created here; deserialization appends each incoming entry
		/// in order, so reading into an instance that already holds items adds to them rather than
		/// replacing them.
		/// </summary>
		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(6, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}

		private int _enemyLevel;
		[ProtoMember(7, IsRequired = false, Name="enemyLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyLevel
		{
			get { return _enemyLevel; }
			set { _enemyLevel = value; }
		}

		/// <summary>
		/// gold and exp are doubles, so fractional values and values past the long range are
		/// carried as they are, at a fixed eight bytes each when nonzero.
		/// </summary>
		private double _gold;
		[ProtoMember(8, IsRequired = false, Name="gold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		private double _exp;
		[ProtoMember(9, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
