/*
 * A reply holding a required result and a weaponId as fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WeaponComposeResultProto")]
	public class WeaponComposeResultProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _weaponId;
		/// <summary>
		/// A weaponId of 0 is not written, so decoding gives 0 whether the field was sent or not.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="weaponId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int weaponId
		{
			get { return _weaponId; }
			set { _weaponId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
