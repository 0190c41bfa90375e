/*
 * Describes one skill event inside an arena round. It holds an integer type, the skill ids for
 * both sides, a double value, a disabled flag and the damage entries the skill produced. Instances
 * fill the skill lists of ArenaBattleInfoDetailProto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ArenaBattleSkillDetailProto")]
	public class ArenaBattleSkillDetailProto : IExtensible
	{
		/// <summary>
		/// type is a bare int with no enum in this class. A value of 0 is also what an absent field
		/// reads as.
		/// </summary>
		private int _type;
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _skillID;
		[ProtoMember(2, IsRequired = false, Name="skillID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skillID
		{
			get { return _skillID; }
			set { _skillID = value; }
		}

		private int _enemyskillID;
		[ProtoMember(3, IsRequired = false, Name="enemyskillID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyskillID
		{
			get { return _enemyskillID; }
			set { _enemyskillID = value; }
		}

		private double _value;
		[ProtoMember(4, IsRequired = false, Name="value", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// false is the default and is not written, so only true values travel on the wire.
		/// </summary>
		private bool _isDisabled;
		[ProtoMember(5, IsRequired = false, Name="isDisabled", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isDisabled
		{
			get { return _isDisabled; }
			set { _isDisabled = value; }
		}

		/// <summary>
		/// Holds ArenaBattleDamageProto entries for this skill. The list is empty rather than null
		/// when none were sent.
		/// </summary>
		private readonly List<ArenaBattleDamageProto> _damageList = new List<ArenaBattleDamageProto>();
		[ProtoMember(6, Name="damageList", DataFormat = DataFormat.Default)]
		public List<ArenaBattleDamageProto> damageList
		{
			get { return _damageList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
