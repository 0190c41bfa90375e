/*
 * Carries the reply to a month-card purchase as a protobuf-net message with six optional scalar
 * fields under tags 1 to 6. Each field is written only when it differs from its type default. An
 * extension slot keeps any fields this class does not declare, so they survive a read-then-write
 * round trip. Nothing in the class checks or links the fields; callers read and set them directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BuyMonthCardResponseProto")]
	public class BuyMonthCardResponseProto : IExtensible
	{
		/// <summary>
		/// Tag 1. A zero result is never put on the wire, so a reply that omits it and one that
		/// sends 0 read back the same.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _id;
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private long _dueDate;
		[ProtoMember(3, IsRequired = false, Name="dueDate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long dueDate
		{
			get { return _dueDate; }
			set { _dueDate = value; }
		}

		private int _moneyMinus;
		[ProtoMember(4, IsRequired = false, Name="moneyMinus", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int moneyMinus
		{
			get { return _moneyMinus; }
			set { _moneyMinus = value; }
		}

		private bool _isFirst;
		[ProtoMember(5, IsRequired = false, Name="isFirst", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isFirst
		{
			get { return _isFirst; }
			set { _isFirst = value; }
		}

		private int _diamandGet;
		[ProtoMember(6, IsRequired = false, Name="diamandGet", DataFormat = DataFormat.TwosComplement)]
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
