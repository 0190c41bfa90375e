/*
 * Carries three optional long counters: remaining amounts for a first and a second tab and a value
 * named humanTalent, each defaulting to 0 and omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalentChangeProto")]
	public class TalentChangeProto : IExtensible
	{
		private long _firstTabRemain;
		/// <summary>
		/// Longs are TwosComplement varints and take up to ten bytes each.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="firstTabRemain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long firstTabRemain
		{
			get { return _firstTabRemain; }
			set { _firstTabRemain = value; }
		}

		private long _sencondTabRemain;
		/// <summary>
		/// The member name sencondTabRemain is used as it stands; only tag 2 is encoded, so
		/// renaming the property would not change the bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="sencondTabRemain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long sencondTabRemain
		{
			get { return _sencondTabRemain; }
			set { _sencondTabRemain = value; }
		}

		private long _humanTalent;
		[ProtoMember(3, IsRequired = false, Name="humanTalent", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long humanTalent
		{
			get { return _humanTalent; }
			set { _humanTalent = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
