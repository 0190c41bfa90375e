/*
 * Holds miner state: the level, the total mine count and today's count, all as optional varint
 * fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MinerProto")]
	public class MinerProto : IExtensible
	{
		private int _level;
		[ProtoMember(1, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _mineTimes;
		[ProtoMember(2, IsRequired = false, Name="mineTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mineTimes
		{
			get { return _mineTimes; }
			set { _mineTimes = value; }
		}

		/// <summary>
		/// The two counters are separate fields; the class neither keeps todayMineTimes within
		/// mineTimes nor resets it, so both are copied exactly as given.
		/// </summary>
		private int _todayMineTimes;
		[ProtoMember(3, IsRequired = false, Name="todayMineTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int todayMineTimes
		{
			get { return _todayMineTimes; }
			set { _todayMineTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
