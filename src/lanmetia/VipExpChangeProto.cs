/*
 * Reports a vipLevel and two doubles, vipExp and increaseExp. All three fields are optional, so an
 * instance whose fields are all 0 writes no field bytes beyond any stored extension data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="VipExpChangeProto")]
	public class VipExpChangeProto : IExtensible
	{
		private int _vipLevel;
		[ProtoMember(1, IsRequired = false, Name="vipLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		private double _vipExp;
		/// <summary>
		/// DataFormat.Default writes a double as a fixed 8-byte value, not as a varint.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="vipExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double vipExp
		{
			get { return _vipExp; }
			set { _vipExp = value; }
		}

		private double _increaseExp;
		/// <summary>
		/// As with vipExp, a value of 0 is treated as unset and left out. The class sets no
		/// relation between the two amounts.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="increaseExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double increaseExp
		{
			get { return _increaseExp; }
			set { _increaseExp = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
