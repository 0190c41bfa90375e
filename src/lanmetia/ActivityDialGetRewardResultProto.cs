/*
 * A response message with an int at tag 1 and two separate repeated ItemProto lists at tags 2 and
 * 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityDialGetRewardResultProto")]
	public class ActivityDialGetRewardResultProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// The two lists are separate instances under different tags, and nothing here copies items
		/// between them. Each reads back empty when its tag is absent.
		/// </summary>
		private readonly List<ItemProto> _rewardList = new List<ItemProto>();
		[ProtoMember(2, Name="rewardList", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardList
		{
			get { return _rewardList; }
		}

		private readonly List<ItemProto> _newRewardList = new List<ItemProto>();
		[ProtoMember(3, Name="newRewardList", DataFormat = DataFormat.Default)]
		public List<ItemProto> newRewardList
		{
			get { return _newRewardList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
