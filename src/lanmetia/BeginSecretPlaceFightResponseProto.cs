/*
 * Holds the reply to starting a secret-place fight as a protobuf-net message: result, current
 * floor, energy and a list of items. Zero-valued scalars are not written, and the items list is
 * filled in place, gaining one ItemProto for each repeated tag-4 entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeginSecretPlaceFightResponseProto")]
	public class BeginSecretPlaceFightResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _currentFloor;
		[ProtoMember(2, IsRequired = false, Name="currentFloor", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentFloor
		{
			get { return _currentFloor; }
			set { _currentFloor = value; }
		}

		/// <summary>
		/// A double at tag 3, matching the energy field of BeginAutoUpResponseProto in tag, type
		/// and format.
		/// </summary>
		private double _energy;
		[ProtoMember(3, IsRequired = false, Name="energy", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double energy
		{
			get { return _energy; }
			set { _energy = value; }
		}

		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(4, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
