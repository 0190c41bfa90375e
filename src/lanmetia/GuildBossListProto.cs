/*
 * Lists the bosses of a guild as UnionBossProto entries together with the guild ID and a challenge
 * count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GuildBossListProto")]
	public class GuildBossListProto : IExtensible
	{
		private int _guildId;
		[ProtoMember(1, IsRequired = false, Name="guildId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}

		private int _challengeTimes;
		/// <summary>
		/// One count for the whole message, not per boss; 0 is omitted and reads back as 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="challengeTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int challengeTimes
		{
			get { return _challengeTimes; }
			set { _challengeTimes = value; }
		}

		/// <summary>
		/// Readonly and created at construction, so callers add to it rather than assign it;
		/// deserialization appends each tag 3 entry in wire order.
		/// </summary>
		private readonly List<UnionBossProto> _bosses = new List<UnionBossProto>();
		[ProtoMember(3, Name="bosses", DataFormat = DataFormat.Default)]
		public List<UnionBossProto> bosses
		{
			get { return _bosses; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
