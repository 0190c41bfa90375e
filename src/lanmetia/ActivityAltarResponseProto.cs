/*
 * A protobuf-net message with three ints and a bool in fields 1 to 4. Every field is optional, so
 * a missing one reads back as 0 or false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityAltarResponseProto")]
	public class ActivityAltarResponseProto : IExtensible
	{
		/// <summary>
		/// The int is written as a varint under tag 1 only when it is nonzero, so a 0 and an absent
		/// field look the same to a reader.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _bossBattleTimes;
		[ProtoMember(2, IsRequired = false, Name="bossBattleTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossBattleTimes
		{
			get { return _bossBattleTimes; }
			set { _bossBattleTimes = value; }
		}

		private int _getDiamond;
		[ProtoMember(3, IsRequired = false, Name="getDiamond", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int getDiamond
		{
			get { return _getDiamond; }
			set { _getDiamond = value; }
		}

		private bool _rewardGotten;
		[ProtoMember(4, IsRequired = false, Name="rewardGotten", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool rewardGotten
		{
			get { return _rewardGotten; }
			set { _rewardGotten = value; }
		}

		/// <summary>
		/// Tags this class does not declare land here while reading and survive a read-then-write
		/// round trip.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
