/*
 * Encodes four fields under tags 1 to 4. Only floor is required and is written even when 0, while
 * the two times and the BattleDetailInfoProto are omitted at 0 or null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The end of a secret place floor battle; the times are server milliseconds.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EndSecretPlaceFightRequestProto")]
	public class EndSecretPlaceFightRequestProto : IExtensible
	{
		private int _floor;
		[ProtoMember(1, IsRequired = true, Name="floor", DataFormat = DataFormat.TwosComplement)]
		public int floor
		{
			get { return _floor; }
			set { _floor = value; }
		}

		/// <summary>
		/// Both times are longs sent as 64-bit varints. For a 20-second fight, endTime minus
		/// startTime would be 20000.
		/// </summary>
		private long _startTime;
		[ProtoMember(2, IsRequired = false, Name="startTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		private long _endTime;
		[ProtoMember(3, IsRequired = false, Name="endTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		/// <summary>
		/// Null until set. When left null no tag 4 is written, and decoding a message without tag 4
		/// leaves battleInfo null.
		/// </summary>
		private BattleDetailInfoProto _battleInfo;
		[ProtoMember(4, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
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
