/*
 * Returns a result code, a newDamage double, contribution points, an amount of unionGold and a
 * challenge count for an ended guild boss battle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildBossEndBattleResponseProto")]
	public class GuildBossEndBattleResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private double _newDamage;
		/// <summary>
		/// Doubles use the fixed 64-bit wire type, so newDamage at tag 2 costs nine bytes, key 0x11
		/// plus eight, whenever it is non-zero.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="newDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double newDamage
		{
			get { return _newDamage; }
			set { _newDamage = value; }
		}

		private int _contributionPoints;
		/// <summary>
		/// contributionPoints is an int while unionGold is a double, so only unionGold can carry a
		/// fraction.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="contributionPoints", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int contributionPoints
		{
			get { return _contributionPoints; }
			set { _contributionPoints = value; }
		}

		private double _unionGold;
		[ProtoMember(4, IsRequired = false, Name="unionGold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double unionGold
		{
			get { return _unionGold; }
			set { _unionGold = value; }
		}

		private int _challengeTimes;
		/// <summary>
		/// Shares its name with the field in GuildBossListProto but sits at tag 5 here and tag 2
		/// there, so the two messages are not interchangeable.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="challengeTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int challengeTimes
		{
			get { return _challengeTimes; }
			set { _challengeTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
