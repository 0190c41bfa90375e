/*
 * Pairs an amount of unionGold with a list of box ItemProto entries as a protobuf-net message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildBossRewardShowProto")]
	public class GuildBossRewardShowProto : IExtensible
	{
		private double _unionGold;
		/// <summary>
		/// A double, written as eight fixed bytes whenever it is not 0.0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="unionGold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double unionGold
		{
			get { return _unionGold; }
			set { _unionGold = value; }
		}

		/// <summary>
		/// Never null; an empty box writes nothing under tag 2, and reading into an existing
		/// instance appends to whatever it already holds.
		/// </summary>
		private readonly List<ItemProto> _boxItemList = new List<ItemProto>();
		[ProtoMember(2, Name="boxItemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> boxItemList
		{
			get { return _boxItemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
