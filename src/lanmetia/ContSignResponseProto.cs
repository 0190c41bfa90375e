/*
 * Reply message for a sign action through protobuf-net: a result code, updated sign counters, a
 * gotten flag held as an int, and a repeated RewardItemProto list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ContSignResponseProto")]
	public class ContSignResponseProto : IExtensible
	{
		/// <summary>
		/// Tag 1; a result of 0 is not written, so it reads back as 0 whether sent or not.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _lastSignDay;
		[ProtoMember(2, IsRequired = false, Name="lastSignDay", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lastSignDay
		{
			get { return _lastSignDay; }
			set { _lastSignDay = value; }
		}

		private int _signNum;
		[ProtoMember(3, IsRequired = false, Name="signNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int signNum
		{
			get { return _signNum; }
			set { _signNum = value; }
		}

		/// <summary>
		/// An int under tag 4; ContSignDetailProto holds a similar int named isGottenState, and the
		/// two are separate fields.
		/// </summary>
		private int _isGotten;
		[ProtoMember(4, IsRequired = false, Name="isGotten", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int isGotten
		{
			get { return _isGotten; }
			set { _isGotten = value; }
		}

		/// <summary>
		/// Readonly and never null; a reply without tag 5 leaves it empty.
		/// </summary>
		private readonly List<RewardItemProto> _rewardItemList = new List<RewardItemProto>();
		[ProtoMember(5, Name="rewardItemList", DataFormat = DataFormat.Default)]
		public List<RewardItemProto> rewardItemList
		{
			get { return _rewardItemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
