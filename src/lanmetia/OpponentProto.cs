/*
 * Protobuf-net message for one opponent entry: a required integer id, name and level fields,
 * double-valued combat stats in fields 7 to 17 and a repeated RetinueInfoProto list in field 18.
 * Optional fields equal to their DefaultValue (0, false or "") are skipped when writing, and
 * absent ones keep those same values after reading, so zero and absent cannot be told apart.
 * Fields not declared here are stored in the extension object and written back out on
 * re-serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="OpponentProto")]
	public class OpponentProto : IExtensible
	{
		private int _id;
		/// <summary>
		/// Unlike every other field in this class, id is required, so it is written even when it is
		/// 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Starts as "" to match its DefaultValue, so a message without field 2 decodes to an empty
		/// string rather than null.
		/// </summary>
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private bool _isMale;
		[ProtoMember(3, IsRequired = false, Name="isMale", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isMale
		{
			get { return _isMale; }
			set { _isMale = value; }
		}

		private int _lv;
		/// <summary>
		/// TwosComplement is a plain varint: an lv of 300 takes two bytes, while any negative value
		/// takes ten.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}

		private int _reborns;
		[ProtoMember(5, IsRequired = false, Name="reborns", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reborns
		{
			get { return _reborns; }
			set { _reborns = value; }
		}

		private int _rank;
		[ProtoMember(6, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private double _battlePower;
		/// <summary>
		/// Doubles in the default format use the fixed 64-bit wire type, so each non-zero stat
		/// costs one key byte plus eight value bytes.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name="battlePower", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double battlePower
		{
			get { return _battlePower; }
			set { _battlePower = value; }
		}

		private bool _isReal;
		[ProtoMember(8, IsRequired = false, Name="isReal", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isReal
		{
			get { return _isReal; }
			set { _isReal = value; }
		}

		private double _hp;
		[ProtoMember(9, IsRequired = false, Name="hp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double hp
		{
			get { return _hp; }
			set { _hp = value; }
		}

		private double _clickDamage;
		[ProtoMember(10, IsRequired = false, Name="clickDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double clickDamage
		{
			get { return _clickDamage; }
			set { _clickDamage = value; }
		}

		private double _reduceDamage;
		[ProtoMember(11, IsRequired = false, Name="reduceDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double reduceDamage
		{
			get { return _reduceDamage; }
			set { _reduceDamage = value; }
		}

		private double _secondDamage;
		[ProtoMember(12, IsRequired = false, Name="secondDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double secondDamage
		{
			get { return _secondDamage; }
			set { _secondDamage = value; }
		}

		private double _recoverHp;
		[ProtoMember(13, IsRequired = false, Name="recoverHp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double recoverHp
		{
			get { return _recoverHp; }
			set { _recoverHp = value; }
		}

		private double _CriX;
		[ProtoMember(14, IsRequired = false, Name="CriX", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double CriX
		{
			get { return _CriX; }
			set { _CriX = value; }
		}

		private double _CriDamage;
		[ProtoMember(15, IsRequired = false, Name="CriDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double CriDamage
		{
			get { return _CriDamage; }
			set { _CriDamage = value; }
		}

		private double _blockX;
		/// <summary>
		/// From field 16 on the key needs two bytes: (16 &lt;&lt; 3) | 1 = 129, written as 0x81
		/// 0x01.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name="blockX", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double blockX
		{
			get { return _blockX; }
			set { _blockX = value; }
		}

		private double _blockDamage;
		[ProtoMember(17, IsRequired = false, Name="blockDamage", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double blockDamage
		{
			get { return _blockDamage; }
			set { _blockDamage = value; }
		}

		/// <summary>
		/// Readonly and get-only; protobuf-net adds decoded items to this same instance, and each
		/// element is written as its own length-delimited entry under field 18.
		/// </summary>
		private readonly List<RetinueInfoProto> _retinueInfo = new List<RetinueInfoProto>();
		[ProtoMember(18, Name="retinueInfo", DataFormat = DataFormat.Default)]
		public List<RetinueInfoProto> retinueInfo
		{
			get { return _retinueInfo; }
		}

		/// <summary>
		/// Holds fields read from the wire that this class does not declare; GetExtensionObject
		/// creates it only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
