/*
 * Records one use of a skill: a required skillId, an optional 64-bit useTime and an optional
 * skillRank.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SkillUseDetailProto")]
	public class SkillUseDetailProto : IExtensible
	{
		private int _skillId;
		/// <summary>
		/// Required, so skillId is written even when it is 0, while useTime and skillRank are
		/// dropped at 0 and read back as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="skillId", DataFormat = DataFormat.TwosComplement)]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}

		/// <summary>
		/// A varint long, so a large useTime such as 10000000000 costs more bytes than a small one
		/// but still fits.
		/// </summary>
		private long _useTime;
		[ProtoMember(2, IsRequired = false, Name="useTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long useTime
		{
			get { return _useTime; }
			set { _useTime = value; }
		}

		private int _skillRank;
		[ProtoMember(3, IsRequired = false, Name="skillRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skillRank
		{
			get { return _skillRank; }
			set { _skillRank = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
