/*
 * One element of ContSignProto.contSignDetailList, sent through protobuf-net: a day, a vipLevel, a
 * repeated RewardItemProto list and an int gotten state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ContSignDetailProto")]
	public class ContSignDetailProto : IExtensible
	{
		private int _day;
		[ProtoMember(1, IsRequired = false, Name="day", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _vipLevel;
		[ProtoMember(2, IsRequired = false, Name="vipLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		/// <summary>
		/// Tag 3; never null, and empty when the sender adds no rewards.
		/// </summary>
		private readonly List<RewardItemProto> _rewardList = new List<RewardItemProto>();
		[ProtoMember(3, Name="rewardList", DataFormat = DataFormat.Default)]
		public List<RewardItemProto> rewardList
		{
			get { return _rewardList; }
		}

		/// <summary>
		/// An int rather than a bool, so it can carry more than two states; 0 is the default and is
		/// not written.
		/// </summary>
		private int _isGottenState;
		[ProtoMember(4, IsRequired = false, Name="isGottenState", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int isGottenState
		{
			get { return _isGottenState; }
			set { _isGottenState = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
