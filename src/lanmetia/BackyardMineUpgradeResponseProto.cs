/*
 * Reply pairing a result code with one BackYardMineDetailInfoProto, the same type
 * BackyardMineProto lists, nested as a submessage under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BackyardMineUpgradeResponseProto")]
	public class BackyardMineUpgradeResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Null when tag 2 is absent. A nested entry whose type and level are both 0 is still sent
		/// as an empty submessage, so null and an all-zero entry differ.
		/// </summary>
		private BackYardMineDetailInfoProto _backYardMineDetailInfo;
		[ProtoMember(2, IsRequired = false, Name="backYardMineDetailInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BackYardMineDetailInfoProto backYardMineDetailInfo
		{
			get { return _backYardMineDetailInfo; }
			set { _backYardMineDetailInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
