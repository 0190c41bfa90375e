/*
 * Holds a snapshot with a long currentHangUpTime, gold and exp as doubles, an int killMonsterNum
 * and a list of ItemProto entries. It resembles HangupBagReceiveProto but uses different field
 * numbers: gold is field 2 here and field 3 there, so neither message can decode the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="HangupInfoProto")]
	public class HangupInfoProto : IExtensible
	{
		private long _currentHangUpTime;
		[ProtoMember(1, IsRequired = false, Name="currentHangUpTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long currentHangUpTime
		{
			get { return _currentHangUpTime; }
			set { _currentHangUpTime = value; }
		}

		/// <summary>
		/// Stored as a double rather than an integer, so large amounts keep their size but lose
		/// exactness above 2^53.
		/// </summary>
		private double _gold;
		[ProtoMember(2, IsRequired = false, Name="gold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		private double _exp;
		[ProtoMember(3, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private int _killMonsterNum;
		[ProtoMember(4, IsRequired = false, Name="killMonsterNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killMonsterNum
		{
			get { return _killMonsterNum; }
			set { _killMonsterNum = value; }
		}

		private readonly List<ItemProto> _itemList = new List<ItemProto>();
		[ProtoMember(5, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
