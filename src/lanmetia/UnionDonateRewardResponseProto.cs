/*
 * Returns a required result, the gottenRewards integer list and a list of nested ItemProto
 * messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionDonateRewardResponseProto")]
	public class UnionDonateRewardResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private readonly List<int> _gottenRewards = new List<int>();
		[ProtoMember(2, Name="gottenRewards", DataFormat = DataFormat.TwosComplement)]
		public List<int> gottenRewards
		{
			get { return _gottenRewards; }
		}

		/// <summary>
		/// Each ItemProto is written as its own length-prefixed sub-message under tag 3. Elements
		/// are appended to this readonly list on read, so an absent tag leaves it empty.
		/// </summary>
		private readonly List<ItemProto> _rewardItems = new List<ItemProto>();
		[ProtoMember(3, Name="rewardItems", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardItems
		{
			get { return _rewardItems; }
		}

		/// <summary>
		/// Extension storage for undeclared tags, created only on request.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
