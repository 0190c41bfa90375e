/*
 * Message carrying a single order id string, reported after a successful charge.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalkingDataChargeSuccessProto")]
	public class TalkingDataChargeSuccessProto : IExtensible
	{
		/// <summary>
		/// Initialized to match its DefaultValue, so an unset id is omitted and a reader with no
		/// tag 1 keeps this initial value rather than null.
		/// </summary>
		private string _orderId = "";
		[ProtoMember(1, IsRequired = false, Name="orderId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
