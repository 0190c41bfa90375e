/*
 * Result message holding two repeated lists, one of plain int ids and one of IntIntProto pairs,
 * and a double cost, each under its own protobuf-net tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CardOneButtonAwakeResultProto")]
	public class CardOneButtonAwakeResultProto : IExtensible
	{
		/// <summary>
		/// Each id is written as its own tag-1 varint entry, since no packed encoding is requested;
		/// the list is never null and starts empty.
		/// </summary>
		private readonly List<int> _removeCardInstIdList = new List<int>();
		[ProtoMember(1, Name="removeCardInstIdList", DataFormat = DataFormat.TwosComplement)]
		public List<int> removeCardInstIdList
		{
			get { return _removeCardInstIdList; }
		}

		private readonly List<IntIntProto> _cardInstIdAwakeTimeList = new List<IntIntProto>();
		[ProtoMember(2, Name="cardInstIdAwakeTimeList", DataFormat = DataFormat.Default)]
		public List<IntIntProto> cardInstIdAwakeTimeList
		{
			get { return _cardInstIdAwakeTimeList; }
		}

		/// <summary>
		/// Fixed eight-byte double under tag 3; 0.0 is omitted on write.
		/// </summary>
		private double _goldCost;
		[ProtoMember(3, IsRequired = false, Name="goldCost", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double goldCost
		{
			get { return _goldCost; }
			set { _goldCost = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
