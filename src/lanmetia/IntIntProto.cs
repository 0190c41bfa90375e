/*
 * Generic pair of optional ints, used as the soldInfo and useInfo payloads of the item result
 * messages and as the elements of getItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="IntIntProto")]
	public class IntIntProto : IExtensible
	{
		/// <summary>
		/// For example, intValue1 = 5 with intValue2 = 0 encodes as 08 05 alone, because the second
		/// field is skipped at its default.
		/// </summary>
		private int _intValue1;
		[ProtoMember(1, IsRequired = false, Name="intValue1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int intValue1
		{
			get { return _intValue1; }
			set { _intValue1 = value; }
		}

		private int _intValue2;
		[ProtoMember(2, IsRequired = false, Name="intValue2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int intValue2
		{
			get { return _intValue2; }
			set { _intValue2 = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
