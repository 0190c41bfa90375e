/*
 * Pairs an integer enemyPosition with a double damage amount. It is the element type of the damage
 * lists in ArenaBattleSkillDetailProto and ArenaBattleInfoDetailProto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ArenaBattleDamageProto")]
	public class ArenaBattleDamageProto : IExtensible
	{
		private int _enemyPosition;
		[ProtoMember(1, IsRequired = false, Name="enemyPosition", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyPosition
		{
			get { return _enemyPosition; }
			set { _enemyPosition = value; }
		}

		/// <summary>
		/// A double with DataFormat.Default is a fixed eight-byte field, so a fractional amount
		/// arrives exactly as sent. A damage of exactly 0 is omitted.
		/// </summary>
		private double _damage;
		[ProtoMember(2, IsRequired = false, Name="damage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
