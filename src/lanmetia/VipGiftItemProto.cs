/*
 * Describes one gift entry as protobuf fields 1 to 4: an id, the vipLevel it belongs to, a list of
 * ItemProto rewards and a claimed flag. Only non-default values go on the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="VipGiftItemProto")]
	public class VipGiftItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _vipLevel;
		[ProtoMember(2, IsRequired = false, Name="vipLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net fills it by appending. Decoding
		/// into an instance that already holds items adds to those items instead of replacing them.
		/// </summary>
		private readonly List<ItemProto> _reward = new List<ItemProto>();
		[ProtoMember(3, Name="reward", DataFormat = DataFormat.Default)]
		public List<ItemProto> reward
		{
			get { return _reward; }
		}

		private bool _claimed;
		/// <summary>
		/// The claimed field is written only when it is true.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="claimed", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool claimed
		{
			get { return _claimed; }
			set { _claimed = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
