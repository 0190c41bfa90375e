/*
 * Pairs a rebirthType with an id as two optional varint protobuf fields; RebirthResponseProto
 * holds a list of these.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RebirthItemProto")]
	public class RebirthItemProto : IExtensible
	{
		private int _rebirthType;
		/// <summary>
		/// TwosComplement writes a plain varint: 300 takes two bytes, but any negative value takes
		/// ten, since it is sign-extended to 64 bits.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="rebirthType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rebirthType
		{
			get { return _rebirthType; }
			set { _rebirthType = value; }
		}

		private int _id;
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
