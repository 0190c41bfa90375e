/*
 * Holds a protobuf-net message of nine string fields: a required urlParams at number 1 and
 * optional strings at 2 to 9. Every backing field starts at the same value its DefaultValue names.
 * A value still equal to it is not written, and a missing field reads back as it, so none of these
 * properties begins as null. Properties are plain get/set, and the explicit IExtensible member
 * keeps unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The YYB (MSDK) payment parameters the SDK hands back after a purchase, with the order id.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="YybPayRequestProto")]
	public class YybPayRequestProto : IExtensible
	{
		/// <summary>
		/// Required: written on every serialisation, even when still at its initial value.
		/// </summary>
		private string _urlParams = "";
		[ProtoMember(1, IsRequired = true, Name="urlParams", DataFormat = DataFormat.Default)]
		public string urlParams
		{
			get { return _urlParams; }
			set { _urlParams = value; }
		}

		private string _openid = "";
		/// <summary>
		/// This and the optional strings after it skip the wire when equal to their declared
		/// default. A setter given null replaces the initial value, so a later read of the property
		/// can return null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="openid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string openid
		{
			get { return _openid; }
			set { _openid = value; }
		}

		private string _openkey = "";
		[ProtoMember(3, IsRequired = false, Name="openkey", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string openkey
		{
			get { return _openkey; }
			set { _openkey = value; }
		}

		private string _payToken = "";
		[ProtoMember(4, IsRequired = false, Name="payToken", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string payToken
		{
			get { return _payToken; }
			set { _payToken = value; }
		}

		private string _pf = "";
		[ProtoMember(5, IsRequired = false, Name="pf", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string pf
		{
			get { return _pf; }
			set { _pf = value; }
		}

		private string _pfkey = "";
		[ProtoMember(6, IsRequired = false, Name="pfkey", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string pfkey
		{
			get { return _pfkey; }
			set { _pfkey = value; }
		}

		private string _zoneid = "";
		[ProtoMember(7, IsRequired = false, Name="zoneid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string zoneid
		{
			get { return _zoneid; }
			set { _zoneid = value; }
		}

		private string _postBody = "";
		[ProtoMember(8, IsRequired = false, Name="postBody", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string postBody
		{
			get { return _postBody; }
			set { _postBody = value; }
		}

		/// <summary>
		/// Field 9 is the last number in use; a new field needs an unused number so existing
		/// readers keep decoding this one.
		/// </summary>
		private string _orderId = "";
		[ProtoMember(9, IsRequired = false, Name="orderId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}

		/// <summary>
		/// Store for fields this class does not define, kept so they round-trip; it is created only
		/// when the method below asks with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
