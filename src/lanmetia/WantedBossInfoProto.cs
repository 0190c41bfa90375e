/*
 * Describes one boss as protobuf fields 1 to 10: ids, level, curHp, quality, finder details, a
 * hasShared flag, difficulty and multiValue. WantedBattleBeginResponseProto embeds this type.
 * Every field is optional, so values at their defaults are never written, and an instance with all
 * fields at their defaults encodes as empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WantedBossInfoProto")]
	public class WantedBossInfoProto : IExtensible
	{
		private int _instanceId;
		/// <summary>
		/// Here the field is spelled instanceId, while WantedBossProto spells it instanceID and
		/// uses a different field layout. The two types therefore cannot be read as each other on
		/// the wire: field 4, for example, is curHp here but rarity there.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="instanceId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		private int _bossId;
		[ProtoMember(2, IsRequired = false, Name="bossId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossId
		{
			get { return _bossId; }
			set { _bossId = value; }
		}

		private int _level;
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private double _curHp;
		/// <summary>
		/// curHp is a double sent as a fixed 8 bytes at field 4, whereas WantedBossProto sends it
		/// at field 6.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="curHp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double curHp
		{
			get { return _curHp; }
			set { _curHp = value; }
		}

		private int _quality;
		[ProtoMember(5, IsRequired = false, Name="quality", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		private int _finderId;
		/// <summary>
		/// finderId and finderName are separate fields, and nothing in the class keeps the name in
		/// step with the id.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="finderId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int finderId
		{
			get { return _finderId; }
			set { _finderId = value; }
		}

		private string _finderName = "";
		[ProtoMember(7, IsRequired = false, Name="finderName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string finderName
		{
			get { return _finderName; }
			set { _finderName = value; }
		}

		private bool _hasShared;
		/// <summary>
		/// A hasShared value of false is not written.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name="hasShared", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool hasShared
		{
			get { return _hasShared; }
			set { _hasShared = value; }
		}

		private int _difficulty;
		[ProtoMember(9, IsRequired = false, Name="difficulty", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}

		private int _multiValue;
		/// <summary>
		/// multiValue is an int varint left out when it is 0. A negative value would take ten
		/// bytes.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name="multiValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int multiValue
		{
			get { return _multiValue; }
			set { _multiValue = value; }
		}

		private IExtension extensionObject;

		/// <summary>
		/// Keeps undeclared fields so they are not lost when the message is re-encoded.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
