/*
 * Has eight fields: a required session string, the optional strings userName, userType, extraStr,
 * systemInfo and version, and the optional ints serverId and thirdPartyId. Every string starts
 * empty rather than null, and optional fields equal to their defaults are not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The game login, sent once the socket is open: the session built by NetworkSys, the
	/// channel user, the chosen server, the device summary and the client version.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="LoginRequestProto")]
	public class LoginRequestProto : IExtensible
	{
		/// <summary>
		/// Because this field is required, it is always written even when empty: an empty session
		/// still costs the two bytes 0A 00.
		/// </summary>
		private string _session = "";
		[ProtoMember(1, IsRequired = true, Name="session", DataFormat = DataFormat.Default)]
		public string session
		{
			get { return _session; }
			set { _session = value; }
		}

		private string _userName = "";
		[ProtoMember(2, IsRequired = false, Name="userName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string userName
		{
			get { return _userName; }
			set { _userName = value; }
		}

		private string _userType = "";
		[ProtoMember(3, IsRequired = false, Name="userType", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string userType
		{
			get { return _userType; }
			set { _userType = value; }
		}

		/// <summary>
		/// DefaultValue(0) here has the same effect as default(int) elsewhere, so a serverId of 0
		/// is not sent.
		/// </summary>
		private int _serverId;
		[ProtoMember(4, IsRequired = false, Name="serverId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}

		private int _thirdPartyId;
		[ProtoMember(5, IsRequired = false, Name="thirdPartyId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int thirdPartyId
		{
			get { return _thirdPartyId; }
			set { _thirdPartyId = value; }
		}

		/// <summary>
		/// Free-form string; nothing in this class shapes or checks its content.
		/// </summary>
		private string _extraStr = "";
		[ProtoMember(6, IsRequired = false, Name="extraStr", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string extraStr
		{
			get { return _extraStr; }
			set { _extraStr = value; }
		}

		private string _systemInfo = "";
		[ProtoMember(7, IsRequired = false, Name="systemInfo", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string systemInfo
		{
			get { return _systemInfo; }
			set { _systemInfo = value; }
		}

		/// <summary>
		/// Written as UTF-8 bytes after a length prefix, like every string field here; a value
		/// longer than 127 bytes needs a two-byte length.
		/// </summary>
		private string _version = "";
		[ProtoMember(8, IsRequired = false, Name="version", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
