/*
 * Carries three integers, result, weaponID and curBreakRank, as a protobuf-net message under tags
 * 1 to 3, and keeps any unrecognized tags aside through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AlchemyBreakResponseProto")]
	public class AlchemyBreakResponseProto : IExtensible
	{
		/// <summary>
		/// The field is optional with a default of 0, so protobuf-net leaves it out when it is 0. A
		/// zero result and a missing one therefore read back the same.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _weaponID;
		[ProtoMember(2, IsRequired = false, Name="weaponID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int weaponID
		{
			get { return _weaponID; }
			set { _weaponID = value; }
		}

		private int _curBreakRank;
		[ProtoMember(3, IsRequired = false, Name="curBreakRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curBreakRank
		{
			get { return _curBreakRank; }
			set { _curBreakRank = value; }
		}

		private IExtension extensionObject;

		/// <summary>
		/// Extensible.GetExtensionObject creates the store for unknown fields only when
		/// createIfMissing is true, so most instances carry no extra object.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
