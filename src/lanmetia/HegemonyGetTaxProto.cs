/*
 * Carries an int tax and a long nextPermitGetTaxTime, both optional varints omitted at 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="HegemonyGetTaxProto")]
	public class HegemonyGetTaxProto : IExtensible
	{
		private int _tax;
		[ProtoMember(1, IsRequired = false, Name="tax", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tax
		{
			get { return _tax; }
			set { _tax = value; }
		}

		/// <summary>
		/// Stored as a long like the other time fields in these messages; a 0 that was sent and a
		/// field that was left out both read back as 0.
		/// </summary>
		private long _nextPermitGetTaxTime;
		[ProtoMember(2, IsRequired = false, Name="nextPermitGetTaxTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long nextPermitGetTaxTime
		{
			get { return _nextPermitGetTaxTime; }
			set { _nextPermitGetTaxTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
