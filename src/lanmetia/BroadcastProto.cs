/*
 * Describes one broadcast as a protobuf-net message: an id, its content text and three long values
 * named startTime, endTime and interval. All are optional and omitted at their defaults, 0 or the
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BroadcastProto")]
	public class BroadcastProto : IExtensible
	{
		private int _broadcastID;
		[ProtoMember(1, IsRequired = false, Name="broadcastID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int broadcastID
		{
			get { return _broadcastID; }
			set { _broadcastID = value; }
		}

		/// <summary>
		/// Starts as an empty string so content is never null on a freshly built or sparse message.
		/// </summary>
		private string _content = "";
		[ProtoMember(2, IsRequired = false, Name="content", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		/// <summary>
		/// These three longs are plain varints; the class stores whatever values arrive, without
		/// ordering them or checking their signs.
		/// </summary>
		private long _startTime;
		[ProtoMember(3, IsRequired = false, Name="startTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		private long _endTime;
		[ProtoMember(4, IsRequired = false, Name="endTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		private long _interval;
		[ProtoMember(5, IsRequired = false, Name="interval", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long interval
		{
			get { return _interval; }
			set { _interval = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
