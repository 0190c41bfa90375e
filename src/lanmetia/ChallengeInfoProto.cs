/*
 * One entry of ChallengeTimesProto.challenges: an id plus three int counters, sent by protobuf-net
 * as optional varints under tags 1 to 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ChallengeInfoProto")]
	public class ChallengeInfoProto : IExtensible
	{
		/// <summary>
		/// Tag 1; entries in the parent list are not keyed, so two entries with the same id both
		/// survive a read.
		/// </summary>
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _battleTimes;
		[ProtoMember(2, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battleTimes
		{
			get { return _battleTimes; }
			set { _battleTimes = value; }
		}

		private int _buyTimes;
		[ProtoMember(3, IsRequired = false, Name="buyTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyTimes
		{
			get { return _buyTimes; }
			set { _buyTimes = value; }
		}

		/// <summary>
		/// Tag 4 is its own field; it is not computed from battleTimes and buyTimes here, so the
		/// sender must keep any sum consistent.
		/// </summary>
		private int _totalTimes;
		[ProtoMember(4, IsRequired = false, Name="totalTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int totalTimes
		{
			get { return _totalTimes; }
			set { _totalTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
