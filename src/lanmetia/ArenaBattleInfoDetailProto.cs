/*
 * Describes one round of an arena fight. It holds the round number, both sides' hit points and
 * formations, and for each side parallel lists of active, buff and dead skills plus the retinue
 * ids that died at each damage stage. Fields come in my/enemy pairs under consecutive tags up to
 * 20. ArenaBattleInfoProto collects one of these per round. Every list starts empty and is filled
 * by the deserializer, and scalars fall back to 0 when absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ArenaBattleInfoDetailProto")]
	public class ArenaBattleInfoDetailProto : IExtensible
	{
		/// <summary>
		/// Reads as 0 when tag 1 is absent, so a round numbered 0 cannot be told apart from a
		/// missing one.
		/// </summary>
		private int _round;
		[ProtoMember(1, IsRequired = false, Name="round", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int round
		{
			get { return _round; }
			set { _round = value; }
		}

		/// <summary>
		/// Both hit-point values are doubles written as fixed eight-byte fields. A value of exactly
		/// 0 is omitted and reads back as 0.
		/// </summary>
		private double _myHP;
		[ProtoMember(2, IsRequired = false, Name="myHP", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double myHP
		{
			get { return _myHP; }
			set { _myHP = value; }
		}

		private double _enemyHP;
		[ProtoMember(3, IsRequired = false, Name="enemyHP", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double enemyHP
		{
			get { return _enemyHP; }
			set { _enemyHP = value; }
		}

		/// <summary>
		/// These readonly collections have no setter, so protobuf-net adds each decoded element to
		/// the existing list. Deserializing into a reused instance therefore appends to any entries
		/// already there.
		/// </summary>
		private readonly List<RetinueFormationProto> _myRetinueFormationList = new List<RetinueFormationProto>();
		[ProtoMember(4, Name="myRetinueFormationList", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> myRetinueFormationList
		{
			get { return _myRetinueFormationList; }
		}

		private readonly List<RetinueFormationProto> _enemyRetinueFormationList = new List<RetinueFormationProto>();
		[ProtoMember(5, Name="enemyRetinueFormationList", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> enemyRetinueFormationList
		{
			get { return _enemyRetinueFormationList; }
		}

		/// <summary>
		/// Both sides' skill lists use the same ArenaBattleSkillDetailProto shape. They sit under
		/// separate tags, and this class never merges them.
		/// </summary>
		private readonly List<ArenaBattleSkillDetailProto> _myActiveSkill = new List<ArenaBattleSkillDetailProto>();
		[ProtoMember(6, Name="myActiveSkill", DataFormat = DataFormat.Default)]
		public List<ArenaBattleSkillDetailProto> myActiveSkill
		{
			get { return _myActiveSkill; }
		}

		private readonly List<ArenaBattleSkillDetailProto> _enemyActiveSkill = new List<ArenaBattleSkillDetailProto>();
		[ProtoMember(7, Name="enemyActiveSkill", DataFormat = DataFormat.Default)]
		public List<ArenaBattleSkillDetailProto> enemyActiveSkill
		{
			get { return _enemyActiveSkill; }
		}

		/// <summary>
		/// This repeated int has no IsPacked, so every id is written as its own tag 8 varint. A
		/// negative id takes ten bytes.
		/// </summary>
		private readonly List<int> _myFirstDeadRetinueList = new List<int>();
		[ProtoMember(8, Name="myFirstDeadRetinueList", DataFormat = DataFormat.TwosComplement)]
		public List<int> myFirstDeadRetinueList
		{
			get { return _myFirstDeadRetinueList; }
		}

		private readonly List<int> _enemyFirstDeadRetinueList = new List<int>();
		[ProtoMember(9, Name="enemyFirstDeadRetinueList", DataFormat = DataFormat.TwosComplement)]
		public List<int> enemyFirstDeadRetinueList
		{
			get { return _enemyFirstDeadRetinueList; }
		}

		private readonly List<ArenaBattleSkillDetailProto> _myBuffSkillList = new List<ArenaBattleSkillDetailProto>();
		[ProtoMember(10, Name="myBuffSkillList", DataFormat = DataFormat.Default)]
		public List<ArenaBattleSkillDetailProto> myBuffSkillList
		{
			get { return _myBuffSkillList; }
		}

		private readonly List<ArenaBattleSkillDetailProto> _enemyBuffSkillList = new List<ArenaBattleSkillDetailProto>();
		[ProtoMember(11, Name="enemyBuffSkillList", DataFormat = DataFormat.Default)]
		public List<ArenaBattleSkillDetailProto> enemyBuffSkillList
		{
			get { return _enemyBuffSkillList; }
		}

		/// <summary>
		/// Unlike the paired lists around it, second-stage damage is a single list for both sides.
		/// Each ArenaBattleDamageProto in it carries its own enemyPosition.
		/// </summary>
		private readonly List<ArenaBattleDamageProto> _secondDamageList = new List<ArenaBattleDamageProto>();
		[ProtoMember(12, Name="secondDamageList", DataFormat = DataFormat.Default)]
		public List<ArenaBattleDamageProto> secondDamageList
		{
			get { return _secondDamageList; }
		}

		private readonly List<int> _mySecondDamageDeadRetinueList = new List<int>();
		[ProtoMember(13, Name="mySecondDamageDeadRetinueList", DataFormat = DataFormat.TwosComplement)]
		public List<int> mySecondDamageDeadRetinueList
		{
			get { return _mySecondDamageDeadRetinueList; }
		}

		/// <summary>
		/// Binary decoding matches on tag 14, not on the property name. The name can change without
		/// breaking existing messages, but the tag cannot.
		/// </summary>
		private readonly List<int> _enemySecondDmageDeadRetinueList = new List<int>();
		[ProtoMember(14, Name="enemySecondDmageDeadRetinueList", DataFormat = DataFormat.TwosComplement)]
		public List<int> enemySecondDmageDeadRetinueList
		{
			get { return _enemySecondDmageDeadRetinueList; }
		}

		/// <summary>
		/// Per-side master damage is stored as doubles, and like the hit-point fields, a value of 0
		/// is not sent.
		/// </summary>
		private double _myMasterDamage;
		[ProtoMember(15, IsRequired = false, Name="myMasterDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double myMasterDamage
		{
			get { return _myMasterDamage; }
			set { _myMasterDamage = value; }
		}

		private double _enemyMasterDamage;
		[ProtoMember(16, IsRequired = false, Name="enemyMasterDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double enemyMasterDamage
		{
			get { return _enemyMasterDamage; }
			set { _enemyMasterDamage = value; }
		}

		/// <summary>
		/// The dead-skill lists under tags 17 and 18 follow the same append-on-read rule as the
		/// other readonly lists.
		/// </summary>
		private readonly List<ArenaBattleSkillDetailProto> _myDeadSkillList = new List<ArenaBattleSkillDetailProto>();
		[ProtoMember(17, Name="myDeadSkillList", DataFormat = DataFormat.Default)]
		public List<ArenaBattleSkillDetailProto> myDeadSkillList
		{
			get { return _myDeadSkillList; }
		}

		private readonly List<ArenaBattleSkillDetailProto> _enemyDeadSkillList = new List<ArenaBattleSkillDetailProto>();
		[ProtoMember(18, Name="enemyDeadSkillList", DataFormat = DataFormat.Default)]
		public List<ArenaBattleSkillDetailProto> enemyDeadSkillList
		{
			get { return _enemyDeadSkillList; }
		}

		/// <summary>
		/// Third-stage dead retinue ids mirror tags 8, 9, 13 and 14. They are repeated unpacked
		/// varints and stay empty when none are sent.
		/// </summary>
		private readonly List<int> _myThirdDamageDeadRetinueList = new List<int>();
		[ProtoMember(19, Name="myThirdDamageDeadRetinueList", DataFormat = DataFormat.TwosComplement)]
		public List<int> myThirdDamageDeadRetinueList
		{
			get { return _myThirdDamageDeadRetinueList; }
		}

		private readonly List<int> _enemyThirdDmageDeadRetinueList = new List<int>();
		[ProtoMember(20, Name="enemyThirdDmageDeadRetinueList", DataFormat = DataFormat.TwosComplement)]
		public List<int> enemyThirdDmageDeadRetinueList
		{
			get { return _enemyThirdDmageDeadRetinueList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
