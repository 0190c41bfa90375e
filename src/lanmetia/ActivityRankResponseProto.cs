/*
 * Protobuf message handled by protobuf-net holding myRank and myScore as varint ints at tags 1 and
 * 2, and a repeated RankListDetailProto rankList at tag 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityRankResponseProto")]
	public class ActivityRankResponseProto : IExtensible
	{
		/// <summary>
		/// A value of 0 equals the DefaultValue and is not written, so a zero rank and a missing
		/// rank read back the same.
		/// </summary>
		private int _myRank;
		[ProtoMember(1, IsRequired = false, Name="myRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}

		private int _myScore;
		[ProtoMember(2, IsRequired = false, Name="myScore", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myScore
		{
			get { return _myScore; }
			set { _myScore = value; }
		}

		/// <summary>
		/// Entries keep the order in which they were decoded.
		/// </summary>
		private readonly List<RankListDetailProto> _rankList = new List<RankListDetailProto>();
		[ProtoMember(3, Name="rankList", DataFormat = DataFormat.Default)]
		public List<RankListDetailProto> rankList
		{
			get { return _rankList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
