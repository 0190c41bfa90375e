/*
 * Holds a skill result: optional hitNum, damage and curRank and a repeated list of ItemProto
 * rewards. Every scalar is optional with a zero default, so a new instance serializes to nothing
 * but its reward entries, and an empty payload reads back as all zeros.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SkillProto")]
	public class SkillProto : IExtensible
	{
		private int _hitNum;
		[ProtoMember(1, IsRequired = false, Name="hitNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hitNum
		{
			get { return _hitNum; }
			set { _hitNum = value; }
		}

		private double _damage;
		[ProtoMember(2, IsRequired = false, Name="damage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		private int _curRank;
		[ProtoMember(3, IsRequired = false, Name="curRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curRank
		{
			get { return _curRank; }
			set { _curRank = value; }
		}

		/// <summary>
		/// The list exists from construction and has no setter, so reading never replaces it and
		/// the property cannot return null.
		/// </summary>
		private readonly List<ItemProto> _reward = new List<ItemProto>();
		[ProtoMember(4, Name="reward", DataFormat = DataFormat.Default)]
		public List<ItemProto> reward
		{
			get { return _reward; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
