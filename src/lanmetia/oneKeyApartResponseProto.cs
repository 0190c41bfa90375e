/*
 * Holds a protobuf-net message with a required int result, two optional int counts, apartNum and
 * mysteryStoneOreNum, and a repeated list of MysteryStoneInfoProto in field 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="oneKeyApartResponseProto")]
	public class oneKeyApartResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Required, so it is written even when 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _apartNum;
		/// <summary>
		/// Omitted when 0 and read back as 0 when absent; mysteryStoneOreNum below works the same
		/// way.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="apartNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int apartNum
		{
			get { return _apartNum; }
			set { _apartNum = value; }
		}

		private int _mysteryStoneOreNum;
		[ProtoMember(3, IsRequired = false, Name="mysteryStoneOreNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mysteryStoneOreNum
		{
			get { return _mysteryStoneOreNum; }
			set { _mysteryStoneOreNum = value; }
		}

		/// <summary>
		/// Getter-only list the serializer appends to; it is never null, and an empty list puts
		/// nothing on the wire.
		/// </summary>
		private readonly List<MysteryStoneInfoProto> _changeInfo = new List<MysteryStoneInfoProto>();
		[ProtoMember(4, Name="changeInfo", DataFormat = DataFormat.Default)]
		public List<MysteryStoneInfoProto> changeInfo
		{
			get { return _changeInfo; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
