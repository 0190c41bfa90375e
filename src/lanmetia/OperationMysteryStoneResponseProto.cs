/*
 * Protobuf-net message with a required integer result, an optional nested MysteryStoneInfoProto
 * and an optional integer mysteryStoneOreNum. Fields this class does not declare are held in the
 * extension object, so a decode followed by an encode keeps them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="OperationMysteryStoneResponseProto")]
	public class OperationMysteryStoneResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// IsRequired makes protobuf-net write this field every time, so a result of 0 still goes
		/// out as the two bytes 0x08 0x00.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private MysteryStoneInfoProto _mysteryStoneInfo;
		/// <summary>
		/// A null value is left out of the output, and after decoding a message without field 2
		/// this stays null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="mysteryStoneInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MysteryStoneInfoProto mysteryStoneInfo
		{
			get { return _mysteryStoneInfo; }
			set { _mysteryStoneInfo = value; }
		}

		private int _mysteryStoneOreNum;
		[ProtoMember(3, IsRequired = false, Name="mysteryStoneOreNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mysteryStoneOreNum
		{
			get { return _mysteryStoneOreNum; }
			set { _mysteryStoneOreNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
