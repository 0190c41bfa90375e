/*
 * Response pairing a required int result with a repeated ItemProto list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CliffMountainGetRewardProto")]
	public class CliffMountainGetRewardProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Get-only list created with the object; callers add items to it, and an empty list writes
		/// nothing, so a reader gets an empty list rather than null.
		/// </summary>
		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(2, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
