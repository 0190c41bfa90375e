/*
 * Describes one gamble reward as two optional sub-messages, an ore ItemProto and a
 * MysteryStoneInfoProto. Either, both or neither may be present, and absent ones read back as
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GambleStoneRewardProto")]
	public class GambleStoneRewardProto : IExtensible
	{
		private ItemProto _mysteryStoneOreItem;
		/// <summary>
		/// Written under tag 1 as a length-delimited block, key byte 0x0A, only when not null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="mysteryStoneOreItem", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ItemProto mysteryStoneOreItem
		{
			get { return _mysteryStoneOreItem; }
			set { _mysteryStoneOreItem = value; }
		}

		private MysteryStoneInfoProto _mysteryStoneInfo;
		[ProtoMember(2, IsRequired = false, Name="mysteryStoneInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MysteryStoneInfoProto mysteryStoneInfo
		{
			get { return _mysteryStoneInfo; }
			set { _mysteryStoneInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
