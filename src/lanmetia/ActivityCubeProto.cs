/*
 * A protobuf-net message with two ints and a repeated ActivityCubeItemProto list at tags 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityCubeProto")]
	public class ActivityCubeProto : IExtensible
	{
		private int _relatedMainID;
		[ProtoMember(1, IsRequired = false, Name="relatedMainID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int relatedMainID
		{
			get { return _relatedMainID; }
			set { _relatedMainID = value; }
		}

		/// <summary>
		/// ActivityCubeResponseProto also has drawTimes as an int at tag 2, so both messages carry
		/// this value with the same type and tag.
		/// </summary>
		private int _drawTimes;
		[ProtoMember(2, IsRequired = false, Name="drawTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int drawTimes
		{
			get { return _drawTimes; }
			set { _drawTimes = value; }
		}

		/// <summary>
		/// The list is getter-only, so protobuf-net adds decoded entries to it. Each item is
		/// written as its own length-prefixed sub-message.
		/// </summary>
		private readonly List<ActivityCubeItemProto> _itemList = new List<ActivityCubeItemProto>();
		[ProtoMember(3, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ActivityCubeItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
