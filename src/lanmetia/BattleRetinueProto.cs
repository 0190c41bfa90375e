/*
 * Describes one retinue entry as a protobuf-net message keyed by tag numbers 1 to 4; peers match
 * fields by these tags, not by the property names, so the tags must not be renumbered.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// One retinue the player fought with, as reported in BattlePersonInfoProto.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BattleRetinueProto")]
	public class BattleRetinueProto : IExtensible
	{
		private int _id;
		/// <summary>
		/// Required, so id is written even when it is zero, unlike lv, rank and raise, which are
		/// skipped at their default of 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _lv;
		[ProtoMember(2, IsRequired = false, Name="lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}

		private int _rank;
		[ProtoMember(3, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private int _raise;
		[ProtoMember(4, IsRequired = false, Name="raise", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int raise
		{
			get { return _raise; }
			set { _raise = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
