/*
 * Request naming an area by a required areaId, with optional mineId and operatType.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TakeOrGiveUpRequestProto")]
	public class TakeOrGiveUpRequestProto : IExtensible
	{
		private int _areaId;
		[ProtoMember(1, IsRequired = true, Name="areaId", DataFormat = DataFormat.TwosComplement)]
		public int areaId
		{
			get { return _areaId; }
			set { _areaId = value; }
		}

		private int _mineId;
		/// <summary>
		/// Omitted when 0, so a mineId of 0 reaches the reader as unset.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="mineId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mineId
		{
			get { return _mineId; }
			set { _mineId = value; }
		}

		private int _operatType;
		/// <summary>
		/// Plain int varint; a value of 0 is never sent, and a negative value would take ten bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="operatType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int operatType
		{
			get { return _operatType; }
			set { _operatType = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
