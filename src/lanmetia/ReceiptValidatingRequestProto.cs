using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// A store receipt to check. type 1 carries the App Store receipt and the order id in
	/// signature; type 2 carries the purchase json, its signature and the key.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ReceiptValidatingRequestProto")]
	public class ReceiptValidatingRequestProto : IExtensible
	{
		private int _type;
		[ProtoMember(1, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private string _receipt = "";
		[ProtoMember(2, IsRequired = false, Name="receipt", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string receipt
		{
			get { return _receipt; }
			set { _receipt = value; }
		}

		private string _signature = "";
		[ProtoMember(3, IsRequired = false, Name="signature", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string signature
		{
			get { return _signature; }
			set { _signature = value; }
		}

		private string _key = "";
		[ProtoMember(4, IsRequired = false, Name="key", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
