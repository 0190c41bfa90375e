/*
 * Response carrying a required result and an optional nested CliffMountainMineProto.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TakeOrGiveUpResponseProto")]
	public class TakeOrGiveUpResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private CliffMountainMineProto _newMineInfo;
		/// <summary>
		/// Written under tag 0x12 as a length-prefixed submessage only when non-null; otherwise a
		/// reader leaves it null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="newMineInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CliffMountainMineProto newMineInfo
		{
			get { return _newMineInfo; }
			set { _newMineInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
