/*
 * A reply holding a required result, a vitality total and a list of VitalityItemProto rows, where
 * each row carries its own reward list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="VitalityProto")]
	public class VitalityProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _vitality;
		[ProtoMember(2, IsRequired = false, Name="vitality", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vitality
		{
			get { return _vitality; }
			set { _vitality = value; }
		}

		/// <summary>
		/// There is no setter, so callers add rows with items.Add, and protobuf-net appends decoded
		/// rows to the same list.
		/// </summary>
		private readonly List<VitalityItemProto> _items = new List<VitalityItemProto>();
		[ProtoMember(3, Name="items", DataFormat = DataFormat.Default)]
		public List<VitalityItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
