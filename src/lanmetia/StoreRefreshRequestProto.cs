/*
 * Builds a store open or refresh request as a protobuf-net message with a required store id and
 * two optional settings.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Opens (onlyShow) or refreshes a store. refreshType 1 spends a refresh stone, 2 and 3
	/// are the diamond refreshes.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoreRefreshRequestProto")]
	public class StoreRefreshRequestProto : IExtensible
	{
		/// <summary>
		/// IsRequired makes storeId always written, even when it is 0.
		/// </summary>
		private int _storeId;
		[ProtoMember(1, IsRequired = true, Name="storeId", DataFormat = DataFormat.TwosComplement)]
		public int storeId
		{
			get { return _storeId; }
			set { _storeId = value; }
		}

		/// <summary>
		/// False is omitted, so only a true onlyShow reaches the wire.
		/// </summary>
		private bool _onlyShow;
		[ProtoMember(2, IsRequired = false, Name="onlyShow", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool onlyShow
		{
			get { return _onlyShow; }
			set { _onlyShow = value; }
		}

		/// <summary>
		/// DefaultValue(0) matches default(int), so a refreshType of 0 is left out and an absent
		/// field reads as 0. A request that never sets it is identical on the wire to one that sets
		/// 0.
		/// </summary>
		private int _refreshType;
		[ProtoMember(3, IsRequired = false, Name="refreshType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int refreshType
		{
			get { return _refreshType; }
			set { _refreshType = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
