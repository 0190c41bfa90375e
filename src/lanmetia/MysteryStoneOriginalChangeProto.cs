/*
 * Wraps a single required integer, mysteryStoneOriginal, plus the extension object that holds
 * fields with unknown tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MysteryStoneOriginalChangeProto")]
	public class MysteryStoneOriginalChangeProto : IExtensible
	{
		private int _mysteryStoneOriginal;
		/// <summary>
		/// Required, so the value is written even when it is zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="mysteryStoneOriginal", DataFormat = DataFormat.TwosComplement)]
		public int mysteryStoneOriginal
		{
			get { return _mysteryStoneOriginal; }
			set { _mysteryStoneOriginal = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
