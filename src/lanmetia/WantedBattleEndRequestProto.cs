/*
 * A request holding a required instId, three doubles and an optional BattleDetailInfoProto as
 * protobuf fields 1 to 5. A double that equals 0 is left out, so a boss brought to exactly 0 curHp
 * sends no field 2, and decoding still gives 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The end of a wanted boss battle: the boss hp before and after, and the player hp left.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WantedBattleEndRequestProto")]
	public class WantedBattleEndRequestProto : IExtensible
	{
		private int _instId;
		/// <summary>
		/// The instId field is required, so it is written even when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="instId", DataFormat = DataFormat.TwosComplement)]
		public int instId
		{
			get { return _instId; }
			set { _instId = value; }
		}

		private double _curHp;
		/// <summary>
		/// DefaultValue(0D) is the same as default(double). A value of 0 is skipped on the wire but
		/// decodes to 0 on a new instance.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="curHp", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double curHp
		{
			get { return _curHp; }
			set { _curHp = value; }
		}

		private double _startHp;
		/// <summary>
		/// The class never compares startHp with curHp, so any ordering between them depends on the
		/// code that fills them in.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="startHp", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double startHp
		{
			get { return _startHp; }
			set { _startHp = value; }
		}

		private double _playerHp;
		[ProtoMember(4, IsRequired = false, Name="playerHp", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double playerHp
		{
			get { return _playerHp; }
			set { _playerHp = value; }
		}

		private BattleDetailInfoProto _battleInfo;
		/// <summary>
		/// When battleInfo is null, nothing is written for field 5.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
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
