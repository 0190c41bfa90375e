/*
 * Describes one activity entry with an int mainID, an int activityType and three strings for
 * title, icon and description, under protobuf-net tags 1 to 5. EnterActivityProto holds a repeated
 * list of these.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EnterActivityDetailProto")]
	public class EnterActivityDetailProto : IExtensible
	{
		/// <summary>
		/// Zero is omitted for both ints, so a mainID of 0 is not sent.
		/// </summary>
		private int _mainID;
		[ProtoMember(1, IsRequired = false, Name="mainID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mainID
		{
			get { return _mainID; }
			set { _mainID = value; }
		}

		private int _activityType;
		[ProtoMember(2, IsRequired = false, Name="activityType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int activityType
		{
			get { return _activityType; }
			set { _activityType = value; }
		}

		/// <summary>
		/// The three string fields start as empty strings, and an empty string is not written. An
		/// entry sent with only IDs therefore decodes with "" for title, icon and description, not
		/// null.
		/// </summary>
		private string _activityTitle = "";
		[ProtoMember(3, IsRequired = false, Name="activityTitle", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string activityTitle
		{
			get { return _activityTitle; }
			set { _activityTitle = value; }
		}

		private string _activityIcon = "";
		[ProtoMember(4, IsRequired = false, Name="activityIcon", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string activityIcon
		{
			get { return _activityIcon; }
			set { _activityIcon = value; }
		}

		private string _activityDescription = "";
		[ProtoMember(5, IsRequired = false, Name="activityDescription", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string activityDescription
		{
			get { return _activityDescription; }
			set { _activityDescription = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
