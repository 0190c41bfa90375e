/*
 * Carries two ints and a repeated DialLuckyInfoProto at tags 1 to 3, the same three values
 * ActivityDialProto holds under tags 6, 7 and 11.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivityDialTotalInfoProto")]
	public class ActivityDialTotalInfoProto : IExtensible
	{
		private int _curTotalNum;
		[ProtoMember(1, IsRequired = false, Name="curTotalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curTotalNum
		{
			get { return _curTotalNum; }
			set { _curTotalNum = value; }
		}

		private int _nextNeedTotalNum;
		[ProtoMember(2, IsRequired = false, Name="nextNeedTotalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextNeedTotalNum
		{
			get { return _nextNeedTotalNum; }
			set { _nextNeedTotalNum = value; }
		}

		/// <summary>
		/// The tag numbers differ from ActivityDialProto's, so reading one message's bytes as the
		/// other would not map these values onto each other. They have to be copied field by field.
		/// </summary>
		private readonly List<DialLuckyInfoProto> _luckyInfo = new List<DialLuckyInfoProto>();
		[ProtoMember(3, Name="luckyInfo", DataFormat = DataFormat.Default)]
		public List<DialLuckyInfoProto> luckyInfo
		{
			get { return _luckyInfo; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
