/*
 * Holds a protobuf-net message with a required int result, a weaponId and six int slots, inlay1 to
 * inlay6, at field numbers 3 to 8, all carried in one message. Each property is a plain get/set
 * over its backing field. The serializer maps them by number, and the explicit IExtensible member
 * stores fields it does not know.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponInlayOneKeyResponseProto")]
	public class WeaponInlayOneKeyResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Required: written even at 0, unlike every other field here.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _weaponId;
		[ProtoMember(2, IsRequired = false, Name="weaponId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int weaponId
		{
			get { return _weaponId; }
			set { _weaponId = value; }
		}

		private int _inlay1;
		/// <summary>
		/// Slot fields run in order from number 3 (inlay1) to 8 (inlay6). A slot holding 0 is not
		/// written, and an absent slot reads back as 0, so a receiver cannot tell an empty slot
		/// from one the sender left out.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="inlay1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay1
		{
			get { return _inlay1; }
			set { _inlay1 = value; }
		}

		private int _inlay2;
		[ProtoMember(4, IsRequired = false, Name="inlay2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay2
		{
			get { return _inlay2; }
			set { _inlay2 = value; }
		}

		private int _inlay3;
		[ProtoMember(5, IsRequired = false, Name="inlay3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay3
		{
			get { return _inlay3; }
			set { _inlay3 = value; }
		}

		private int _inlay4;
		[ProtoMember(6, IsRequired = false, Name="inlay4", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay4
		{
			get { return _inlay4; }
			set { _inlay4 = value; }
		}

		private int _inlay5;
		[ProtoMember(7, IsRequired = false, Name="inlay5", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay5
		{
			get { return _inlay5; }
			set { _inlay5 = value; }
		}

		private int _inlay6;
		/// <summary>
		/// Last slot, field 8. Another slot needs a new unused number, since reusing one would make
		/// existing readers misread it.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name="inlay6", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int inlay6
		{
			get { return _inlay6; }
			set { _inlay6 = value; }
		}

		private IExtension extensionObject;

		/// <summary>
		/// Explicit implementation, reachable only through an IExtensible reference. With
		/// createIfMissing true it builds the store on first use; with false it returns the current
		/// one, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
