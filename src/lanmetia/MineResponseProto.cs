/*
 * Answers a mining request with a required result code, the miner's level and counters, and one
 * MineDetailProto per entry in mineDetails. The nested details are written as length-delimited
 * sub-messages in list order, so readers get them back in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MineResponseProto")]
	public class MineResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Marked required, so a zero result is still written, unlike the optional fields below,
		/// whose zero values are skipped.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _level;
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _mineTimes;
		[ProtoMember(3, IsRequired = false, Name="mineTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mineTimes
		{
			get { return _mineTimes; }
			set { _mineTimes = value; }
		}

		private int _accumulatedTimes;
		[ProtoMember(4, IsRequired = false, Name="accumulatedTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int accumulatedTimes
		{
			get { return _accumulatedTimes; }
			set { _accumulatedTimes = value; }
		}

		/// <summary>
		/// Readonly, so the list instance is never swapped; callers add to it.
		/// </summary>
		private readonly List<MineDetailProto> _mineDetails = new List<MineDetailProto>();
		[ProtoMember(5, Name="mineDetails", DataFormat = DataFormat.Default)]
		public List<MineDetailProto> mineDetails
		{
			get { return _mineDetails; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
