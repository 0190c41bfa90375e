/*
 * Protobuf-net message of three optional fields: a bool under tag 1, a string under tag 2 and a
 * bool under tag 3. Each is left out of the output while it holds its default value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="EnterGameCharExtraProto")]
	public class EnterGameCharExtraProto : IExtensible
	{
		private bool _fbShared;
		[ProtoMember(1, IsRequired = false, Name="fbShared", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool fbShared
		{
			get { return _fbShared; }
			set { _fbShared = value; }
		}

		/// <summary>
		/// Starts as the empty string, so the getter never returns null on a new object. Because of
		/// DefaultValue(""), protobuf-net skips writing it while it stays empty, and an absent tag
		/// 2 reads back as "".
		/// </summary>
		private string _updateUrl = "";
		[ProtoMember(2, IsRequired = false, Name="updateUrl", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string updateUrl
		{
			get { return _updateUrl; }
			set { _updateUrl = value; }
		}

		private bool _isAudit;
		[ProtoMember(3, IsRequired = false, Name="isAudit", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isAudit
		{
			get { return _isAudit; }
			set { _isAudit = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
