/*
 * Answers a card draw with a result code, a free-recruit counter, a last-recruit timestamp, a
 * sureTimes counter and the list of DrawCardRewardProto entries drawn, under tags 1 to 5. Scalars
 * are omitted at zero, and the reward list is written as one tag-5 entry per element, in list
 * order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DrawCardResponseProto")]
	public class DrawCardResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _freeRecruitTimes;
		[ProtoMember(2, IsRequired = false, Name="freeRecruitTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int freeRecruitTimes
		{
			get { return _freeRecruitTimes; }
			set { _freeRecruitTimes = value; }
		}

		/// <summary>
		/// A long sent as a 64-bit varint. A negative value would take ten bytes, since the
		/// encoding is two's complement and not zigzag.
		/// </summary>
		private long _lastRecruitTime;
		[ProtoMember(3, IsRequired = false, Name="lastRecruitTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastRecruitTime
		{
			get { return _lastRecruitTime; }
			set { _lastRecruitTime = value; }
		}

		private int _sureTimes;
		[ProtoMember(4, IsRequired = false, Name="sureTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sureTimes
		{
			get { return _sureTimes; }
			set { _sureTimes = value; }
		}

		/// <summary>
		/// Never null: it is created with the object and protobuf-net adds decoded entries to it,
		/// so an empty list means a response with no rewards.
		/// </summary>
		private readonly List<DrawCardRewardProto> _drawCardRewardList = new List<DrawCardRewardProto>();
		[ProtoMember(5, Name="drawCardRewardList", DataFormat = DataFormat.Default)]
		public List<DrawCardRewardProto> drawCardRewardList
		{
			get { return _drawCardRewardList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
