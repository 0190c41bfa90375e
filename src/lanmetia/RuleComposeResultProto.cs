/*
 * Reports a compose outcome. result is always written; runeId, num and runeMana are optional and
 * skipped when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RuleComposeResultProto")]
	public class RuleComposeResultProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _runeId;
		[ProtoMember(2, IsRequired = false, Name="runeId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int runeId
		{
			get { return _runeId; }
			set { _runeId = value; }
		}

		/// <summary>
		/// This num is an int varint, unlike the double num in RewardItemProto, so it cannot hold
		/// fractions.
		/// </summary>
		private int _num;
		[ProtoMember(3, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// runeMana is a double written as a fixed eight bytes, and only when it is non-zero.
		/// </summary>
		private double _runeMana;
		[ProtoMember(4, IsRequired = false, Name="runeMana", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double runeMana
		{
			get { return _runeMana; }
			set { _runeMana = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
