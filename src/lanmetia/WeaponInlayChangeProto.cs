/*
 * Holds a protobuf-net message with a required int result and three optional ints, weaponId,
 * inlayNum and itemId, at field numbers 2 to 4. Beyond plain property access, only the serializer
 * and the explicit IExtensible member touch it, and the extension store keeps fields this class
 * does not define.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponInlayChangeProto")]
	public class WeaponInlayChangeProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Required, so it is written even when it is 0; the three later ints are not.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _weaponId;
		/// <summary>
		/// An optional int equal to its default of 0 is left off the wire, and an absent one reads
		/// back as 0. A sent 0 and a missing field therefore look the same, here and in the two
		/// fields below.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="weaponId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int weaponId
		{
			get { return _weaponId; }
			set { _weaponId = value; }
		}

		private int _inlayNum;
		[ProtoMember(3, IsRequired = false, Name="inlayNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlayNum
		{
			get { return _inlayNum; }
			set { _inlayNum = value; }
		}

		private int _itemId;
		[ProtoMember(4, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
