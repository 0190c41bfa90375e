/*
 * Carries a reply with a result code and an optional IntIntProto soldInfo nested as field 2; this
 * class does not fix what the two ints of the pair mean.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ItemSoldResultProto")]
	public class ItemSoldResultProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Null by default and then omitted, so a reply that carries only a result leaves soldInfo
		/// null when read.
		/// </summary>
		private IntIntProto _soldInfo;
		[ProtoMember(2, IsRequired = false, Name="soldInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public IntIntProto soldInfo
		{
			get { return _soldInfo; }
			set { _soldInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
