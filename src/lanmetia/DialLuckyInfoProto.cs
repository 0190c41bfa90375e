/*
 * Bundles a player name and two int counters, luckyRecharge and needTotalNum, under protobuf-net
 * tags 1 to 3. Each field is skipped on the wire at its default, so an empty name and zeros cannot
 * be told apart from fields that were never sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DialLuckyInfoProto")]
	public class DialLuckyInfoProto : IExtensible
	{
		/// <summary>
		/// Initialised to an empty string, so reading a message with no tag 1 yields "" instead of
		/// null.
		/// </summary>
		private string _luckyPlayerName = "";
		[ProtoMember(1, IsRequired = false, Name="luckyPlayerName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string luckyPlayerName
		{
			get { return _luckyPlayerName; }
			set { _luckyPlayerName = value; }
		}

		private int _luckyRecharge;
		[ProtoMember(2, IsRequired = false, Name="luckyRecharge", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int luckyRecharge
		{
			get { return _luckyRecharge; }
			set { _luckyRecharge = value; }
		}

		private int _needTotalNum;
		[ProtoMember(3, IsRequired = false, Name="needTotalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int needTotalNum
		{
			get { return _needTotalNum; }
			set { _needTotalNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
