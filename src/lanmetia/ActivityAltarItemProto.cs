/*
 * A protobuf-net contract for one entry of ActivityAltarProto's itemList: an int id, two long
 * values and a bool flag in fields 1 to 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityAltarItemProto")]
	public class ActivityAltarItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// TwosComplement writes the long as a plain varint, so a negative value costs ten bytes.
		/// Zero equals the default and is not written, so a reader cannot tell it apart from an
		/// unset field.
		/// </summary>
		private long _beginTime;
		[ProtoMember(2, IsRequired = false, Name="beginTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long beginTime
		{
			get { return _beginTime; }
			set { _beginTime = value; }
		}

		private long _endTime;
		[ProtoMember(3, IsRequired = false, Name="endTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		/// <summary>
		/// A bool is sent as a varint 0 or 1. False is omitted like the other defaults.
		/// </summary>
		private bool _rewardGotten;
		[ProtoMember(4, IsRequired = false, Name="rewardGotten", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool rewardGotten
		{
			get { return _rewardGotten; }
			set { _rewardGotten = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
