/*
 * A protobuf-net contract for one entry of ActivityCubeProto's itemList: five ints and two strings
 * at tags 1 to 7.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityCubeItemProto")]
	public class ActivityCubeItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// The capitalized name is the contract name for tag 2. The binary form identifies the
		/// field only by the tag number, so the name matters only to tools that go by names.
		/// </summary>
		private int _VIPLevelNeeded;
		[ProtoMember(2, IsRequired = false, Name="VIPLevelNeeded", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int VIPLevelNeeded
		{
			get { return _VIPLevelNeeded; }
			set { _VIPLevelNeeded = value; }
		}

		private int _consume;
		[ProtoMember(3, IsRequired = false, Name="consume", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int consume
		{
			get { return _consume; }
			set { _consume = value; }
		}

		/// <summary>
		/// These are two separate ints at tags 4 and 5. Nothing here checks how they relate, so any
		/// ordering between them must be kept by whatever fills them.
		/// </summary>
		private int _showLowest;
		[ProtoMember(4, IsRequired = false, Name="showLowest", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int showLowest
		{
			get { return _showLowest; }
			set { _showLowest = value; }
		}

		private int _highest;
		[ProtoMember(5, IsRequired = false, Name="highest", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int highest
		{
			get { return _highest; }
			set { _highest = value; }
		}

		/// <summary>
		/// The start and end values are free strings that are not parsed or checked as times here.
		/// Both default to empty, and an empty value is not written.
		/// </summary>
		private string _startTime = "";
		[ProtoMember(6, IsRequired = false, Name="startTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		private string _endTime = "";
		[ProtoMember(7, IsRequired = false, Name="endTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
