/*
 * Reports the outcome of an activity draw as a twelve-field protobuf-net message. It holds a
 * result code, the items gained, a score and rank, a last-free-draw timestamp, the diamond costs
 * of a single draw and a ten draw, current and next rate values with text descriptions, and the
 * score needed for the next one. Every field is optional and omitted at its default (zero, empty
 * string or empty list), so a reader sees defaults for anything the sender left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DrawActivityRetinueResponseProto")]
	public class DrawActivityRetinueResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Getter-only list created with the object. Decoding appends each tag-2 element, so
		/// merging a second message into the same instance adds to the items already there.
		/// </summary>
		private readonly List<ItemProto> _itemList = new List<ItemProto>();
		[ProtoMember(2, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> itemList
		{
			get { return _itemList; }
		}

		private int _score;
		[ProtoMember(3, IsRequired = false, Name="score", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private int _rank;
		[ProtoMember(4, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		/// <summary>
		/// A long written as a 64-bit varint. A value of 0 is omitted and reads back as 0.
		/// </summary>
		private long _lastFreeDrawTime;
		[ProtoMember(5, IsRequired = false, Name="lastFreeDrawTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastFreeDrawTime
		{
			get { return _lastFreeDrawTime; }
			set { _lastFreeDrawTime = value; }
		}

		private int _singleDrawDiamondCost;
		[ProtoMember(6, IsRequired = false, Name="singleDrawDiamondCost", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int singleDrawDiamondCost
		{
			get { return _singleDrawDiamondCost; }
			set { _singleDrawDiamondCost = value; }
		}

		private int _nextTenDrawDiamondCost;
		[ProtoMember(7, IsRequired = false, Name="nextTenDrawDiamondCost", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextTenDrawDiamondCost
		{
			get { return _nextTenDrawDiamondCost; }
			set { _nextTenDrawDiamondCost = value; }
		}

		/// <summary>
		/// The currentRate and nextRate fields are doubles sent as fixed eight-byte fields, each
		/// paired with a string description under the following tag, 9 and 11.
		/// </summary>
		private double _currentRate;
		[ProtoMember(8, IsRequired = false, Name="currentRate", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double currentRate
		{
			get { return _currentRate; }
			set { _currentRate = value; }
		}

		private string _currentRateDescription = "";
		[ProtoMember(9, IsRequired = false, Name="currentRateDescription", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string currentRateDescription
		{
			get { return _currentRateDescription; }
			set { _currentRateDescription = value; }
		}

		private double _nextRate;
		[ProtoMember(10, IsRequired = false, Name="nextRate", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double nextRate
		{
			get { return _nextRate; }
			set { _nextRate = value; }
		}

		private string _nextRateDescription = "";
		[ProtoMember(11, IsRequired = false, Name="nextRateDescription", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string nextRateDescription
		{
			get { return _nextRateDescription; }
			set { _nextRateDescription = value; }
		}

		/// <summary>
		/// Zero is omitted on the wire, so a zero nextScoreNeeded and an absent one decode alike.
		/// </summary>
		private int _nextScoreNeeded;
		[ProtoMember(12, IsRequired = false, Name="nextScoreNeeded", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextScoreNeeded
		{
			get { return _nextScoreNeeded; }
			set { _nextScoreNeeded = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
