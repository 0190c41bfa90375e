/*
 * Bundles a result code with two repeated fields, one of GambleStoneRewardProto and one of
 * GambleStoneProto. The two lists are independent on the wire, so nothing in this class ties the
 * count of rewards to the count of master lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Result of one gamble: the stones or ore gained, and the master lists after each draw.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GambleStoneResponseProto")]
	public class GambleStoneResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private readonly List<GambleStoneRewardProto> _rewards = new List<GambleStoneRewardProto>();
		[ProtoMember(2, Name="rewards", DataFormat = DataFormat.Default)]
		public List<GambleStoneRewardProto> rewards
		{
			get { return _rewards; }
		}

		/// <summary>
		/// Each GambleStoneProto nests its own list, giving a list of lists of
		/// GambleStoneMasterProto.
		/// </summary>
		private readonly List<GambleStoneProto> _masterInfoList = new List<GambleStoneProto>();
		[ProtoMember(3, Name="masterInfoList", DataFormat = DataFormat.Default)]
		public List<GambleStoneProto> masterInfoList
		{
			get { return _masterInfoList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
