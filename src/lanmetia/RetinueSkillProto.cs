/*
 * Links a skill value to a retinue and its rank. retinueId is the only field always written;
 * retinueRank and skill are dropped from the output when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueSkillProto")]
	public class RetinueSkillProto : IExtensible
	{
		private int _retinueId;
		[ProtoMember(1, IsRequired = true, Name="retinueId", DataFormat = DataFormat.TwosComplement)]
		public int retinueId
		{
			get { return _retinueId; }
			set { _retinueId = value; }
		}

		private int _retinueRank;
		[ProtoMember(2, IsRequired = false, Name="retinueRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int retinueRank
		{
			get { return _retinueRank; }
			set { _retinueRank = value; }
		}

		/// <summary>
		/// skill is a plain varint, so any negative value takes ten bytes, and a reader leaves it
		/// at zero when the tag is absent.
		/// </summary>
		private int _skill;
		[ProtoMember(3, IsRequired = false, Name="skill", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skill
		{
			get { return _skill; }
			set { _skill = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
