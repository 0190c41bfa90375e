/*
 * Holds a reply of three optional protobuf-net fields: an int result, an int instId and a nested
 * UnionBossProto boss. Each field is written only when it differs from its default, so a reply
 * with result 0 and no boss encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildBossSetTargetResponseProto")]
	public class GuildBossSetTargetResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _instId;
		[ProtoMember(2, IsRequired = false, Name="instId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int instId
		{
			get { return _instId; }
			set { _instId = value; }
		}

		/// <summary>
		/// Written as a length-prefixed sub-message and null by default, so a reader gets null
		/// whenever the sender left it out.
		/// </summary>
		private UnionBossProto _boss;
		[ProtoMember(3, IsRequired = false, Name="boss", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public UnionBossProto boss
		{
			get { return _boss; }
			set { _boss = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
