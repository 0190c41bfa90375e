/*
 * Protobuf message handled by protobuf-net with a single varint int num at tag 1. It is omitted
 * when 0 and takes ten bytes when negative.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ActivitySpecialItemChangeProto")]
	public class ActivitySpecialItemChangeProto : IExtensible
	{
		private int _num;
		[ProtoMember(1, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// Keeps any other tags received, so they survive a read followed by a re-write.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
