/*
 * A single-string protobuf-net message whose tag 1 value starts as an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityAnnounceProto")]
	public class ActivityAnnounceProto : IExtensible
	{
		/// <summary>
		/// The empty-string initializer matches DefaultValue, so an empty value is not written. A
		/// reader of an unset field then sees an empty string, not null.
		/// </summary>
		private string _content = "";
		[ProtoMember(1, IsRequired = false, Name="content", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
