/*
 * Groups skill data: an optional calculationTime, a repeated list of SkillDetailInfoProto and an
 * optional extraCoolDownReduction, the two scalars both longs. The list is read-only, so callers
 * add entries through the getter and deserialization appends to the existing list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SkillInfoProto")]
	public class SkillInfoProto : IExtensible
	{
		private long _calculationTime;
		[ProtoMember(1, IsRequired = false, Name="calculationTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long calculationTime
		{
			get { return _calculationTime; }
			set { _calculationTime = value; }
		}

		/// <summary>
		/// Each entry is written as its own length-prefixed field 2, in list order; an empty list
		/// leaves the field out entirely.
		/// </summary>
		private readonly List<SkillDetailInfoProto> _detail = new List<SkillDetailInfoProto>();
		[ProtoMember(2, Name="detail", DataFormat = DataFormat.Default)]
		public List<SkillDetailInfoProto> detail
		{
			get { return _detail; }
		}

		private long _extraCoolDownReduction;
		[ProtoMember(3, IsRequired = false, Name="extraCoolDownReduction", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long extraCoolDownReduction
		{
			get { return _extraCoolDownReduction; }
			set { _extraCoolDownReduction = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
