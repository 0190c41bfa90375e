/*
 * Carries a result code, the next floor, an energy amount, the highest floor and the items gained,
 * under tags 1 to 5. Every scalar is omitted at zero, and the item list is omitted when empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EndSecretPlaceFightResponseProto")]
	public class EndSecretPlaceFightResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _nextFloor;
		[ProtoMember(2, IsRequired = false, Name="nextFloor", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextFloor
		{
			get { return _nextFloor; }
			set { _nextFloor = value; }
		}

		/// <summary>
		/// The energy field is a double, written as a fixed eight-byte field. EnergyChangeProto
		/// also has a double energy field under its own tag 1.
		/// </summary>
		private double _energy;
		[ProtoMember(3, IsRequired = false, Name="energy", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double energy
		{
			get { return _energy; }
			set { _energy = value; }
		}

		private int _highestFloor;
		[ProtoMember(4, IsRequired = false, Name="highestFloor", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int highestFloor
		{
			get { return _highestFloor; }
			set { _highestFloor = value; }
		}

		/// <summary>
		/// Created with the object and never replaced. Decoding adds each ItemProto to it.
		/// </summary>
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
