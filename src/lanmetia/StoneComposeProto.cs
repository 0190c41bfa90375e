/*
 * Returns the result of combining stones as a protobuf-net message: an int result code and an
 * optional MysteryStoneInfoProto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StoneComposeProto")]
	public class StoneComposeProto : IExtensible
	{
		/// <summary>
		/// Unlike several other response messages, this result is not IsRequired, so a 0 is left
		/// off the wire and an absent field also reads as 0.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Stays null when field 2 is absent.
		/// </summary>
		private MysteryStoneInfoProto _newStone;
		[ProtoMember(2, IsRequired = false, Name="newStone", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MysteryStoneInfoProto newStone
		{
			get { return _newStone; }
			set { _newStone = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
