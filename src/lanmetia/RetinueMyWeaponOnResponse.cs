/*
 * Carries a required result code and two optional ints, id and myWeaponId, as protobuf fields 1 to
 * 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueMyWeaponOnResponse")]
	public class RetinueMyWeaponOnResponse : IExtensible
	{
		/// <summary>
		/// IsRequired with no DefaultValue means result is serialized on every encode, even when 0.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _id;
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Same layout as RetinueMyRetinueOnResponse, with myWeaponId in field 3. A 0 is not sent,
		/// and 300 would take two varint bytes.
		/// </summary>
		private int _myWeaponId;
		[ProtoMember(3, IsRequired = false, Name="myWeaponId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myWeaponId
		{
			get { return _myWeaponId; }
			set { _myWeaponId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
