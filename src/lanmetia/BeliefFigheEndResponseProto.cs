/*
 * Response holding a required result, an optional nested BeliefGoResultProto and a repeated list
 * of ItemProto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefFigheEndResponseProto")]
	public class BeliefFigheEndResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private BeliefGoResultProto _stepInBlock;
		/// <summary>
		/// A null stepInBlock is not written; when present it is encoded as a length-prefixed
		/// nested message under tag 0x12.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="stepInBlock", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BeliefGoResultProto stepInBlock
		{
			get { return _stepInBlock; }
			set { _stepInBlock = value; }
		}

		/// <summary>
		/// The list is created once and never replaced; deserialization appends each repeated item
		/// to it, and an empty list writes nothing.
		/// </summary>
		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(3, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
