/*
 * Returns the outcome of a skill battle: a required integer result plus an optional hit count,
 * damage and rank. The integers are plain varints, so a negative value takes the full ten bytes,
 * while damage is a fixed eight-byte double.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SkillBattleEndResponseProto")]
	public class SkillBattleEndResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _hitNum;
		[ProtoMember(2, IsRequired = false, Name="hitNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hitNum
		{
			get { return _hitNum; }
			set { _hitNum = value; }
		}

		private double _damage;
		[ProtoMember(3, IsRequired = false, Name="damage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		/// <summary>
		/// rank defaults to 0, so a rank of 0 and a missing rank look the same to the reader.
		/// </summary>
		private int _rank;
		[ProtoMember(4, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
