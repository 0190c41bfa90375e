/*
 * Protobuf-net message holding a winner code, a repeated list of doubles, an energy value, integer
 * ids and a catchRate, per-card VariableValueProto entries and an optional MasterLevelUpProto.
 * Scalars at their defaults and a null levelUpMaster are not written, and each list is written one
 * element per entry. Unknown fields are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="PveBattleResultProto")]
	public class PveBattleResultProto : IExtensible
	{
		private int _winner;
		[ProtoMember(1, IsRequired = false, Name="winner", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int winner
		{
			get { return _winner; }
			set { _winner = value; }
		}

		/// <summary>
		/// Not packed, so each double is written with its own key: three values cost 3 × (1 + 8) =
		/// 27 bytes.
		/// </summary>
		private readonly List<double> _expGain = new List<double>();
		[ProtoMember(2, Name="expGain", DataFormat = DataFormat.Default)]
		public List<double> expGain
		{
			get { return _expGain; }
		}

		private double _energy;
		[ProtoMember(3, IsRequired = false, Name="energy", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double energy
		{
			get { return _energy; }
			set { _energy = value; }
		}

		private int _dropCardId;
		[ProtoMember(4, IsRequired = false, Name="dropCardId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dropCardId
		{
			get { return _dropCardId; }
			set { _dropCardId = value; }
		}

		/// <summary>
		/// Held as an int, so only whole values can be sent.
		/// </summary>
		private int _catchRate;
		[ProtoMember(5, IsRequired = false, Name="catchRate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int catchRate
		{
			get { return _catchRate; }
			set { _catchRate = value; }
		}

		private int _surpriseBossId;
		[ProtoMember(6, IsRequired = false, Name="surpriseBossId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int surpriseBossId
		{
			get { return _surpriseBossId; }
			set { _surpriseBossId = value; }
		}

		private readonly List<VariableValueProto> _cardCurHps = new List<VariableValueProto>();
		[ProtoMember(7, Name="cardCurHps", DataFormat = DataFormat.Default)]
		public List<VariableValueProto> cardCurHps
		{
			get { return _cardCurHps; }
		}

		/// <summary>
		/// Stays null unless the sender includes field 8, so it must be checked for null before
		/// use.
		/// </summary>
		private MasterLevelUpProto _levelUpMaster;
		[ProtoMember(8, IsRequired = false, Name="levelUpMaster", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MasterLevelUpProto levelUpMaster
		{
			get { return _levelUpMaster; }
			set { _levelUpMaster = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
