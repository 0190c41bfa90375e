/*
 * One entry with a required id, a type and a float value as fields 1 to 3.
 * WeaponEnchantAllRefreshProto carries lists of these entries.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponEnchantProto")]
	public class WeaponEnchantProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _type;
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private float _value;
		/// <summary>
		/// With DataFormat.Default a float is sent as a fixed 4 bytes. A value of 0.5f is written,
		/// while 0f is skipped as the default.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="value", DataFormat = DataFormat.Default)]
		[DefaultValue(default(float))]
		public float value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
