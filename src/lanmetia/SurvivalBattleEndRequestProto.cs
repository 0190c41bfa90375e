/*
 * Request sent when a survival battle finishes, carrying a damage total, an elapsed time and an
 * optional BattleDetailInfoProto with more detail.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The end (or the loss) of a survivor trial: the damage dealt and the time in milliseconds.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SurvivalBattleEndRequestProto")]
	public class SurvivalBattleEndRequestProto : IExtensible
	{
		private double _damage;
		/// <summary>
		/// Encoded as a fixed 8-byte double and, being required, written even at 0.0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="damage", DataFormat = DataFormat.Default)]
		public double damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		private long _battleTime;
		/// <summary>
		/// Optional long; 0 matches the DefaultValue and is omitted, so a receiver cannot tell zero
		/// from absent.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="battleTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long battleTime
		{
			get { return _battleTime; }
			set { _battleTime = value; }
		}

		private BattleDetailInfoProto _battleInfo;
		/// <summary>
		/// Null leaves tag 3 off the wire.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BattleDetailInfoProto battleInfo
		{
			get { return _battleInfo; }
			set { _battleInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
