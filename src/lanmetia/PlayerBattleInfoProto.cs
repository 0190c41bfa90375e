/*
 * Protobuf-net message of fourteen optional double values in fields 1 to 14, used as
 * PlayerDetailProto.battleInfo. Every value uses the fixed 64-bit wire type. A value equal to 0 is
 * not written, so an all-zero instance encodes to no bytes at all and a reader cannot tell 0 from
 * absent. Fields it does not declare are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="PlayerBattleInfoProto")]
	public class PlayerBattleInfoProto : IExtensible
	{
		/// <summary>
		/// Any non-zero value here costs nine bytes: the one-byte key (1 &lt;&lt; 3) | 1 = 9
		/// followed by eight bytes of IEEE 754 data.
		/// </summary>
		private double _hp;
		[ProtoMember(1, IsRequired = false, Name="hp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double hp
		{
			get { return _hp; }
			set { _hp = value; }
		}

		private double _clickDamage;
		[ProtoMember(2, IsRequired = false, Name="clickDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double clickDamage
		{
			get { return _clickDamage; }
			set { _clickDamage = value; }
		}

		private double _reduceDamage;
		[ProtoMember(3, IsRequired = false, Name="reduceDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double reduceDamage
		{
			get { return _reduceDamage; }
			set { _reduceDamage = value; }
		}

		private double _secondDamage;
		[ProtoMember(4, IsRequired = false, Name="secondDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double secondDamage
		{
			get { return _secondDamage; }
			set { _secondDamage = value; }
		}

		private double _recover;
		[ProtoMember(5, IsRequired = false, Name="recover", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double recover
		{
			get { return _recover; }
			set { _recover = value; }
		}

		/// <summary>
		/// The rate and damage values are plain doubles; nothing in this class limits their range
		/// or rejects NaN, and NaN is written because it is not equal to 0.
		/// </summary>
		private double _criticalRate;
		[ProtoMember(6, IsRequired = false, Name="criticalRate", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double criticalRate
		{
			get { return _criticalRate; }
			set { _criticalRate = value; }
		}

		private double _criticalDamage;
		[ProtoMember(7, IsRequired = false, Name="criticalDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double criticalDamage
		{
			get { return _criticalDamage; }
			set { _criticalDamage = value; }
		}

		private double _parryRate;
		[ProtoMember(8, IsRequired = false, Name="parryRate", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double parryRate
		{
			get { return _parryRate; }
			set { _parryRate = value; }
		}

		private double _parryDamage;
		[ProtoMember(9, IsRequired = false, Name="parryDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double parryDamage
		{
			get { return _parryDamage; }
			set { _parryDamage = value; }
		}

		/// <summary>
		/// With a default of 0, a finalTuningMultiplier that was never sent reads back as 0.
		/// </summary>
		private double _finalTuningMultiplier;
		[ProtoMember(10, IsRequired = false, Name="finalTuningMultiplier", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double finalTuningMultiplier
		{
			get { return _finalTuningMultiplier; }
			set { _finalTuningMultiplier = value; }
		}

		/// <summary>
		/// raiseEF, raiseMF and raiseGF are used as named; only the numbers 11 to 13 are encoded.
		/// </summary>
		private double _raiseEF;
		[ProtoMember(11, IsRequired = false, Name="raiseEF", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double raiseEF
		{
			get { return _raiseEF; }
			set { _raiseEF = value; }
		}

		private double _raiseMF;
		[ProtoMember(12, IsRequired = false, Name="raiseMF", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double raiseMF
		{
			get { return _raiseMF; }
			set { _raiseMF = value; }
		}

		private double _raiseGF;
		[ProtoMember(13, IsRequired = false, Name="raiseGF", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double raiseGF
		{
			get { return _raiseGF; }
			set { _raiseGF = value; }
		}

		private double _raiseExplore;
		[ProtoMember(14, IsRequired = false, Name="raiseExplore", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double raiseExplore
		{
			get { return _raiseExplore; }
			set { _raiseExplore = value; }
		}

		/// <summary>
		/// Keeps unknown fields so they are re-emitted on the next serialization.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
