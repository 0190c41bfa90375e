/*
 * Describes a store's state as a protobuf-net message: a required id, refresh and buy counters,
 * and the list of RefreshItemProto entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreInfoProto")]
	public class StoreInfoProto : IExtensible
	{
		/// <summary>
		/// id is IsRequired and so is written even when 0, unlike the two counters that follow.
		/// </summary>
		private int _id;
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _refreshTimes;
		[ProtoMember(2, IsRequired = false, Name="refreshTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int refreshTimes
		{
			get { return _refreshTimes; }
			set { _refreshTimes = value; }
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
		/// Readonly list appended to during deserialization; StoreRefreshResponseProto.items uses
		/// the same element type.
		/// </summary>
		private readonly List<RefreshItemProto> _items = new List<RefreshItemProto>();
		[ProtoMember(4, Name="items", DataFormat = DataFormat.Default)]
		public List<RefreshItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
