/*
 * Holds one ranking entry as three optional protobuf fields: type, rank and value. Fields it does
 * not declare are kept in the extension object, so they survive decoding and re-encoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RankPersonProto")]
	public class RankPersonProto : IExtensible
	{
		private int _type;
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _rank;
		[ProtoMember(2, IsRequired = false, Name="rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private double _value;
		/// <summary>
		/// value is sent as a fixed 8-byte double; 0.0 matches DefaultValue, so it is left off the
		/// wire.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="value", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
