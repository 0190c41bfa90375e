/*
 * Pairs a list of boss ids with one optional 64-bit appearTime in a protobuf-net message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SkillBossInfoProto")]
	public class SkillBossInfoProto : IExtensible
	{
		/// <summary>
		/// bossId is a repeated, unpacked field: each id is written with its own tag, and reading
		/// appends to this list, so ids come back in the order sent, duplicates included.
		/// </summary>
		private readonly List<int> _bossId = new List<int>();
		[ProtoMember(1, Name="bossId", DataFormat = DataFormat.TwosComplement)]
		public List<int> bossId
		{
			get { return _bossId; }
		}

		private long _appearTime;
		[ProtoMember(2, IsRequired = false, Name="appearTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long appearTime
		{
			get { return _appearTime; }
			set { _appearTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
