/*
 * Describes one skill entry: a required retinueId with an optional skillId, chargeTimes and two
 * 64-bit time values. Only retinueId is forced onto the wire; the other four are skipped at 0, so
 * the receiver must treat a missing value as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SkillDetailInfoProto")]
	public class SkillDetailInfoProto : IExtensible
	{
		/// <summary>
		/// Required field 1, so every entry carries its retinueId, even a retinueId of 0.
		/// </summary>
		private int _retinueId;
		[ProtoMember(1, IsRequired = true, Name="retinueId", DataFormat = DataFormat.TwosComplement)]
		public int retinueId
		{
			get { return _retinueId; }
			set { _retinueId = value; }
		}

		private int _skillId;
		[ProtoMember(2, IsRequired = false, Name="skillId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}

		private int _chargeTimes;
		[ProtoMember(3, IsRequired = false, Name="chargeTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int chargeTimes
		{
			get { return _chargeTimes; }
			set { _chargeTimes = value; }
		}

		/// <summary>
		/// Both time fields are longs in varint form, so a value past the int range, such as
		/// 5000000000, still round-trips; a negative value costs ten bytes.
		/// </summary>
		private long _accumulatedTime;
		[ProtoMember(4, IsRequired = false, Name="accumulatedTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long accumulatedTime
		{
			get { return _accumulatedTime; }
			set { _accumulatedTime = value; }
		}

		private long _calculationTime;
		[ProtoMember(5, IsRequired = false, Name="calculationTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long calculationTime
		{
			get { return _calculationTime; }
			set { _calculationTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
