/*
 * Holds the reply to a diamand purchase as a protobuf-net message: a result code, amount,
 * moneyMinus, an isFirst flag and diamandGet. Each field is optional and left out at its default,
 * so 0 and false look the same as fields the sender omitted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BuyDiamandResponseProto")]
	public class BuyDiamandResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _amount;
		[ProtoMember(2, IsRequired = false, Name="amount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int amount
		{
			get { return _amount; }
			set { _amount = value; }
		}

		private int _moneyMinus;
		[ProtoMember(3, IsRequired = false, Name="moneyMinus", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int moneyMinus
		{
			get { return _moneyMinus; }
			set { _moneyMinus = value; }
		}

		/// <summary>
		/// Only a true value is written; false is the default and costs no bytes.
		/// </summary>
		private bool _isFirst;
		[ProtoMember(4, IsRequired = false, Name="isFirst", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isFirst
		{
			get { return _isFirst; }
			set { _isFirst = value; }
		}

		/// <summary>
		/// Stored separately from amount; nothing in this class derives one from the other, so both
		/// must be read from the message.
		/// </summary>
		private int _diamandGet;
		[ProtoMember(5, IsRequired = false, Name="diamandGet", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamandGet
		{
			get { return _diamandGet; }
			set { _diamandGet = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
