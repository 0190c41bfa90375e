/*
 * Protobuf message handled by protobuf-net with three int fields, mainID, cost and remainTimes, as
 * tags 1 to 3, plus a repeated ItemProto rewardList as tag 4. Each int equal to its DefaultValue
 * of 0 is left out of the output, so a reader cannot tell a zero from an absent field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityNewCubeProto")]
	public class ActivityNewCubeProto : IExtensible
	{
		private int _mainID;
		[ProtoMember(1, IsRequired = false, Name="mainID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mainID
		{
			get { return _mainID; }
			set { _mainID = value; }
		}

		private int _cost;
		[ProtoMember(2, IsRequired = false, Name="cost", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cost
		{
			get { return _cost; }
			set { _cost = value; }
		}

		private int _remainTimes;
		[ProtoMember(3, IsRequired = false, Name="remainTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int remainTimes
		{
			get { return _remainTimes; }
			set { _remainTimes = value; }
		}

		/// <summary>
		/// The list is never reassigned; protobuf-net adds decoded items to it, and writes each
		/// item as its own length-delimited tag 4 entry.
		/// </summary>
		private readonly List<ItemProto> _rewardList = new List<ItemProto>();
		[ProtoMember(4, Name="rewardList", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardList
		{
			get { return _rewardList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
