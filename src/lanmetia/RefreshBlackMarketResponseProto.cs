/*
 * Pairs a required result code with an optional nested BlackMarketProto message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RefreshBlackMarketResponseProto")]
	public class RefreshBlackMarketResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// With DefaultValue(null) the nested message is written only when set; if field 2 is
		/// absent on decode the property stays null, so readers must check it.
		/// </summary>
		private BlackMarketProto _blackMarket;
		[ProtoMember(2, IsRequired = false, Name="blackMarket", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BlackMarketProto blackMarket
		{
			get { return _blackMarket; }
			set { _blackMarket = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
