/*
 * Holds floor progress for the secret place: current, previous and highest floor, an autoUpTime
 * value and a reset count. Every field is optional and omitted when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SecretPlaceInfoProto")]
	public class SecretPlaceInfoProto : IExtensible
	{
		private int _currentFloor;
		[ProtoMember(1, IsRequired = false, Name="currentFloor", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentFloor
		{
			get { return _currentFloor; }
			set { _currentFloor = value; }
		}

		private int _preFloor;
		[ProtoMember(2, IsRequired = false, Name="preFloor", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int preFloor
		{
			get { return _preFloor; }
			set { _preFloor = value; }
		}

		/// <summary>
		/// Nothing here keeps highestFloor at or above currentFloor; each field is set
		/// independently.
		/// </summary>
		private int _highestFloor;
		[ProtoMember(3, IsRequired = false, Name="highestFloor", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int highestFloor
		{
			get { return _highestFloor; }
			set { _highestFloor = value; }
		}

		/// <summary>
		/// autoUpTime is a long varint, so values beyond the int range are carried without loss.
		/// Zero is not written, so an absent tag reads back as zero.
		/// </summary>
		private long _autoUpTime;
		[ProtoMember(4, IsRequired = false, Name="autoUpTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long autoUpTime
		{
			get { return _autoUpTime; }
			set { _autoUpTime = value; }
		}

		/// <summary>
		/// resetTimes is an int count and is dropped from the output at zero.
		/// </summary>
		private int _resetTimes;
		[ProtoMember(5, IsRequired = false, Name="resetTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int resetTimes
		{
			get { return _resetTimes; }
			set { _resetTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
