/*
 * Holds the reply to a secret-place battle as a protobuf-net message: an int result and a win
 * flag, three optional nested messages and a list of reward items. Scalars at their default and
 * nested messages left null are not written, so readers must check the nested members for null
 * before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BattleSecretPlaceResponseProto")]
	public class BattleSecretPlaceResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private bool _isWin;
		[ProtoMember(2, IsRequired = false, Name="isWin", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isWin
		{
			get { return _isWin; }
			set { _isWin = value; }
		}

		/// <summary>
		/// Null unless the sender included a battleInfo; the same holds for opponentInfo and
		/// grandSecretInfo below.
		/// </summary>
		private ArenaBattleInfoProto _battleInfo;
		[ProtoMember(3, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ArenaBattleInfoProto battleInfo
		{
			get { return _battleInfo; }
			set { _battleInfo = value; }
		}

		private OpponentProto _opponentInfo;
		[ProtoMember(4, IsRequired = false, Name="opponentInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public OpponentProto opponentInfo
		{
			get { return _opponentInfo; }
			set { _opponentInfo = value; }
		}

		private GreateSecretPlaceProto _grandSecretInfo;
		[ProtoMember(5, IsRequired = false, Name="grandSecretInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GreateSecretPlaceProto grandSecretInfo
		{
			get { return _grandSecretInfo; }
			set { _grandSecretInfo = value; }
		}

		/// <summary>
		/// Created empty with the object and never replaced; deserializing adds each incoming item
		/// to this list, so reading into an instance that already holds items appends to them.
		/// </summary>
		private readonly List<ItemProto> _rewardItems = new List<ItemProto>();
		[ProtoMember(6, Name="rewardItems", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardItems
		{
			get { return _rewardItems; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
