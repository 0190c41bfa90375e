/*
 * Flags which of four shops need refreshing, as a protobuf-net message of four optional booleans,
 * each written only when true.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreRefreshAlertProto")]
	public class StoreRefreshAlertProto : IExtensible
	{
		/// <summary>
		/// False is the default and is not written. An alert with all four flags false therefore
		/// serializes to no bytes, apart from any extension data.
		/// </summary>
		private bool _refreshArenaShop;
		[ProtoMember(1, IsRequired = false, Name="refreshArenaShop", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool refreshArenaShop
		{
			get { return _refreshArenaShop; }
			set { _refreshArenaShop = value; }
		}

		private bool _refreshSecretShop;
		[ProtoMember(2, IsRequired = false, Name="refreshSecretShop", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool refreshSecretShop
		{
			get { return _refreshSecretShop; }
			set { _refreshSecretShop = value; }
		}

		private bool _refreshDamageShop;
		[ProtoMember(3, IsRequired = false, Name="refreshDamageShop", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool refreshDamageShop
		{
			get { return _refreshDamageShop; }
			set { _refreshDamageShop = value; }
		}

		private bool _refreshDeathShop;
		[ProtoMember(4, IsRequired = false, Name="refreshDeathShop", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool refreshDeathShop
		{
			get { return _refreshDeathShop; }
			set { _refreshDeathShop = value; }
		}

		/// <summary>
		/// Fields with numbers other than 1 to 4 are kept here, so they still round-trip through
		/// this class.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
