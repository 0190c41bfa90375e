/*
 * Describes one gamble stone master by its ID and an unlocked flag; GambleStoneProto holds a list
 * of these.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GambleStoneMasterProto")]
	public class GambleStoneMasterProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private bool _isUnlock;
		/// <summary>
		/// Bools travel as varint 0 or 1; false matches the default and is omitted, so a locked
		/// master sends only its ID.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="isUnlock", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isUnlock
		{
			get { return _isUnlock; }
			set { _isUnlock = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
