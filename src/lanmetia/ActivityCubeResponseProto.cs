/*
 * A response message with three ints at tags 1 to 3, each a varint that is skipped when zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityCubeResponseProto")]
	public class ActivityCubeResponseProto : IExtensible
	{
		/// <summary>
		/// Zero is the default, so a result of 0 never appears on the wire and a reader gets 0
		/// either way.
		/// </summary>
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _drawTimes;
		[ProtoMember(2, IsRequired = false, Name="drawTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int drawTimes
		{
			get { return _drawTimes; }
			set { _drawTimes = value; }
		}

		/// <summary>
		/// There is no range check here, so a negative value is written as a ten-byte varint under
		/// TwosComplement.
		/// </summary>
		private int _diamondNum;
		[ProtoMember(3, IsRequired = false, Name="diamondNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamondNum
		{
			get { return _diamondNum; }
			set { _diamondNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
