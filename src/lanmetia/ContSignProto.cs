/*
 * Holds sign state for protobuf-net: three int counters under tags 1 to 3 and a repeated list of
 * ContSignDetailProto under tag 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ContSignProto")]
	public class ContSignProto : IExtensible
	{
		private int _signMonth;
		[ProtoMember(1, IsRequired = false, Name="signMonth", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int signMonth
		{
			get { return _signMonth; }
			set { _signMonth = value; }
		}

		private int _signNum;
		[ProtoMember(2, IsRequired = false, Name="signNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int signNum
		{
			get { return _signNum; }
			set { _signNum = value; }
		}

		/// <summary>
		/// Same name and type as ContSignResponseProto.lastSignDay, but at tag 3 here and tag 2
		/// there, so the two messages cannot be read as each other.
		/// </summary>
		private int _lastSignDay;
		[ProtoMember(3, IsRequired = false, Name="lastSignDay", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lastSignDay
		{
			get { return _lastSignDay; }
			set { _lastSignDay = value; }
		}

		/// <summary>
		/// Never null; entries stay in the order they were read.
		/// </summary>
		private readonly List<ContSignDetailProto> _contSignDetailList = new List<ContSignDetailProto>();
		[ProtoMember(4, Name="contSignDetailList", DataFormat = DataFormat.Default)]
		public List<ContSignDetailProto> contSignDetailList
		{
			get { return _contSignDetailList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
