/*
 * Reply bundling a result code, an optional GreateSecretPlaceProto under tag 2 and a list of
 * ItemProto rewards under tag 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AutoUpGreateSPResponseProto")]
	public class AutoUpGreateSPResponseProto : IExtensible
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
		/// Null when the reply omits tag 2, so callers must check it before use.
		/// </summary>
		private GreateSecretPlaceProto _greateInfo;
		[ProtoMember(2, IsRequired = false, Name="greateInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GreateSecretPlaceProto greateInfo
		{
			get { return _greateInfo; }
			set { _greateInfo = value; }
		}

		/// <summary>
		/// Empty, never null, when no rewards are sent. Each ItemProto is a separate tag 3 entry,
		/// appended on read.
		/// </summary>
		private readonly List<ItemProto> _rewardItemList = new List<ItemProto>();
		[ProtoMember(3, Name="rewardItemList", DataFormat = DataFormat.Default)]
		public List<ItemProto> rewardItemList
		{
			get { return _rewardItemList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
