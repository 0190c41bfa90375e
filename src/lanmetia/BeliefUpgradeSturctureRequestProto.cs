/*
 * Request naming a block by a required index, with an optional specialSturctureType.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefUpgradeSturctureRequestProto")]
	public class BeliefUpgradeSturctureRequestProto : IExtensible
	{
		private int _index;
		[ProtoMember(1, IsRequired = true, Name="index", DataFormat = DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private int _specialSturctureType;
		/// <summary>
		/// Dropped from the wire when 0; only field number 2, not the Name string, decides how this
		/// value is matched in the binary encoding.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="specialSturctureType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int specialSturctureType
		{
			get { return _specialSturctureType; }
			set { _specialSturctureType = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
