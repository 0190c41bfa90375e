/*
 * Response message with a required int result and three optional int counters at fields 2 to 4.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefBuyDiceResponseProto")]
	public class BeliefBuyDiceResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _buyDiceNumToday;
		/// <summary>
		/// The three optional counters carry DefaultValue 0, so protobuf-net omits any of them that
		/// equals 0; a reader cannot tell a sent 0 from an absent field, and both give 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="buyDiceNumToday", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyDiceNumToday
		{
			get { return _buyDiceNumToday; }
			set { _buyDiceNumToday = value; }
		}

		private int _buyMobileDiceNumToday;
		[ProtoMember(3, IsRequired = false, Name="buyMobileDiceNumToday", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyMobileDiceNumToday
		{
			get { return _buyMobileDiceNumToday; }
			set { _buyMobileDiceNumToday = value; }
		}
		private int _diceNum;
		[ProtoMember(4, IsRequired = false, Name="diceNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diceNum
		{
			get { return _diceNum; }
			set { _diceNum = value; }
		}
		/// <summary>
		/// Created on first need when createIfMissing is true; it keeps undeclared fields so they
		/// are written back out unchanged.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
