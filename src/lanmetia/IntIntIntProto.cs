/*
 * Holds three int varints: field 1 is marked required, and fields 2 and 3 are optional with a
 * default of 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Three numbers, in the manner of IntIntProto; what each means depends on the request.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="IntIntIntProto")]
	public class IntIntIntProto : IExtensible
	{
		/// <summary>
		/// Because this field is required, protobuf-net always writes it, even at 0, so intValue1 =
		/// 0 encodes as 08 00. IntIntProto's first field is optional and writes nothing for 0.
		/// </summary>
		private int _intValue1;
		[ProtoMember(1, IsRequired = true, Name="intValue1", DataFormat = DataFormat.TwosComplement)]
		public int intValue1
		{
			get { return _intValue1; }
			set { _intValue1 = value; }
		}

		private int _intValue2;
		[ProtoMember(2, IsRequired = false, Name="intValue2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int intValue2
		{
			get { return _intValue2; }
			set { _intValue2 = value; }
		}

		/// <summary>
		/// Left off the wire when 0, so a reader sees 0 both for an explicit 0 and for a missing
		/// value.
		/// </summary>
		private int _intValue3;
		[ProtoMember(3, IsRequired = false, Name="intValue3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int intValue3
		{
			get { return _intValue3; }
			set { _intValue3 = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
