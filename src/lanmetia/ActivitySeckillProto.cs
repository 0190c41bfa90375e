/*
 * Protobuf message handled by protobuf-net with int mainID at tag 1, startTime and endTime strings
 * at tags 2 and 3, and a repeated ActivitySeckillItemProto itemList at tag 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivitySeckillProto")]
	public class ActivitySeckillProto : IExtensible
	{
		private int _mainID;
		[ProtoMember(1, IsRequired = false, Name="mainID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mainID
		{
			get { return _mainID; }
			set { _mainID = value; }
		}

		/// <summary>
		/// Kept exactly as received, because nothing here parses it; its format is whatever the
		/// sender writes. It is encoded as length-delimited UTF-8 and skipped when equal to its
		/// DefaultValue.
		/// </summary>
		private string _startTime = "";
		[ProtoMember(2, IsRequired = false, Name="startTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		private string _endTime = "";
		[ProtoMember(3, IsRequired = false, Name="endTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		/// <summary>
		/// Filled by protobuf-net through Add, so reusing an instance for a second read appends to
		/// the earlier entries.
		/// </summary>
		private readonly List<ActivitySeckillItemProto> _itemList = new List<ActivitySeckillItemProto>();
		[ProtoMember(4, Name="itemList", DataFormat = DataFormat.Default)]
		public List<ActivitySeckillItemProto> itemList
		{
			get { return _itemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
