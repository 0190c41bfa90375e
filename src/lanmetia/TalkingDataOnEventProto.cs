/*
 * Event report message: a required action id plus a list of StringStringProto parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalkingDataOnEventProto")]
	public class TalkingDataOnEventProto : IExtensible
	{
		private string _actionId;
		/// <summary>
		/// Required string with no initializer, so it stays null until set.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="actionId", DataFormat = DataFormat.Default)]
		public string actionId
		{
			get { return _actionId; }
			set { _actionId = value; }
		}

		/// <summary>
		/// Never null; entries go out in list order, each as its own tag-2 sub-message, and
		/// decoding appends them here.
		/// </summary>
		private readonly List<StringStringProto> _parameters = new List<StringStringProto>();
		[ProtoMember(2, Name="parameters", DataFormat = DataFormat.Default)]
		public List<StringStringProto> parameters
		{
			get { return _parameters; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
