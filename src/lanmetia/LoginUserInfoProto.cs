/*
 * Pairs a required session string with an optional userInfo string, both written as
 * length-prefixed UTF-8.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="LoginUserInfoProto")]
	public class LoginUserInfoProto : IExtensible
	{
		/// <summary>
		/// Starts as null, unlike userInfo and the session field of LoginRequestProto, which both
		/// start as the empty string.
		/// </summary>
		private string _session;
		[ProtoMember(1, IsRequired = true, Name="session", DataFormat = DataFormat.Default)]
		public string session
		{
			get { return _session; }
			set { _session = value; }
		}

		/// <summary>
		/// Skipped on write when it is empty.
		/// </summary>
		private string _userInfo = "";
		[ProtoMember(2, IsRequired = false, Name="userInfo", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string userInfo
		{
			get { return _userInfo; }
			set { _userInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
