/*
 * Describes one retinue's state in ten protobuf fields. These are a required retinueId, an
 * optional formationId, three doubles (hp, secondDamage, hps) and five ints (pvpSkillId, openFlag,
 * lv, rank, raise).
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueInfoProto")]
	public class RetinueInfoProto : IExtensible
	{
		private int _formationId;
		/// <summary>
		/// formationId is optional and omitted when 0; only retinueId, being required, is certain
		/// to be on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="formationId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int formationId
		{
			get { return _formationId; }
			set { _formationId = value; }
		}

		private int _retinueId;
		[ProtoMember(2, IsRequired = true, Name="retinueId", DataFormat = DataFormat.TwosComplement)]
		public int retinueId
		{
			get { return _retinueId; }
			set { _retinueId = value; }
		}

		/// <summary>
		/// hp, secondDamage and hps are doubles sent as 8 fixed bytes each. A value of exactly 0.0
		/// is omitted, so a zero hp cannot be told apart from an unsent one.
		/// </summary>
		private double _hp;
		[ProtoMember(3, IsRequired = false, Name="hp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double hp
		{
			get { return _hp; }
			set { _hp = value; }
		}

		private double _secondDamage;
		[ProtoMember(4, IsRequired = false, Name="secondDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double secondDamage
		{
			get { return _secondDamage; }
			set { _secondDamage = value; }
		}

		private int _pvpSkillId;
		[ProtoMember(5, IsRequired = false, Name="pvpSkillId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pvpSkillId
		{
			get { return _pvpSkillId; }
			set { _pvpSkillId = value; }
		}

		/// <summary>
		/// openFlag is a plain int, not a bool, so any value round-trips; as a varint, 1 costs one
		/// byte and -1 costs ten.
		/// </summary>
		private int _openFlag;
		[ProtoMember(6, IsRequired = false, Name="openFlag", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int openFlag
		{
			get { return _openFlag; }
			set { _openFlag = value; }
		}

		private double _hps;
		[ProtoMember(7, IsRequired = false, Name="hps", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double hps
		{
			get { return _hps; }
			set { _hps = value; }
		}

		private int _lv;
		[ProtoMember(8, IsRequired = false, Name="lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}

		private int _rank;
		[ProtoMember(9, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		/// <summary>
		/// raise is sent on its own here, while RetinueLevelUpResponseProto sends a raise together
		/// with a deltaRaise.
		/// </summary>
		private int _raise;
		[ProtoMember(10, IsRequired = false, Name="raise", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int raise
		{
			get { return _raise; }
			set { _raise = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
