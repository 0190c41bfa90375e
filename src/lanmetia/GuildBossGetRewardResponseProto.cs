/*
 * Returns a result code, a box ID, an amount of unionGold and one GuildBossRewardItemProto
 * describing the reward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildBossGetRewardResponseProto")]
	public class GuildBossGetRewardResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _boxID;
		/// <summary>
		/// A box ID of 0 is not written, so the reader gets 0 both when box 0 was meant and when no
		/// box was sent.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="boxID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int boxID
		{
			get { return _boxID; }
			set { _boxID = value; }
		}

		private double _unionGold;
		[ProtoMember(3, IsRequired = false, Name="unionGold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double unionGold
		{
			get { return _unionGold; }
			set { _unionGold = value; }
		}

		private GuildBossRewardItemProto _rewardItem;
		/// <summary>
		/// Holds one reward, unlike GuildBossRewardShowProto, which lists several ItemProto
		/// entries; null when the sender leaves it out.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="rewardItem", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GuildBossRewardItemProto rewardItem
		{
			get { return _rewardItem; }
			set { _rewardItem = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
