/*
 * Top-level arena battle report holding the retinue info for each side, one
 * ArenaBattleInfoDetailProto per round, and an optional final status. Repeated entries keep the
 * order they were written in, so the round list comes back in the sender's order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ArenaBattleInfoProto")]
	public class ArenaBattleInfoProto : IExtensible
	{
		private readonly List<RetinueInfoProto> _myArenaRetinueInfoList = new List<RetinueInfoProto>();
		[ProtoMember(1, Name="myArenaRetinueInfoList", DataFormat = DataFormat.Default)]
		public List<RetinueInfoProto> myArenaRetinueInfoList
		{
			get { return _myArenaRetinueInfoList; }
		}

		private readonly List<RetinueInfoProto> _enemyArenaRetinueInfoList = new List<RetinueInfoProto>();
		[ProtoMember(2, Name="enemyArenaRetinueInfoList", DataFormat = DataFormat.Default)]
		public List<RetinueInfoProto> enemyArenaRetinueInfoList
		{
			get { return _enemyArenaRetinueInfoList; }
		}

		/// <summary>
		/// Nothing here sorts by round. Consumers depend on the sender's order or on each entry's
		/// round field.
		/// </summary>
		private readonly List<ArenaBattleInfoDetailProto> _arenaBattleInfoDetailList = new List<ArenaBattleInfoDetailProto>();
		[ProtoMember(3, Name="arenaBattleInfoDetailList", DataFormat = DataFormat.Default)]
		public List<ArenaBattleInfoDetailProto> arenaBattleInfoDetailList
		{
			get { return _arenaBattleInfoDetailList; }
		}

		/// <summary>
		/// Null when tag 4 is missing, so check it before reading its hit points or formation
		/// lists.
		/// </summary>
		private ArenaBattleFinalStatusProto _finalStatus;
		[ProtoMember(4, IsRequired = false, Name="finalStatus", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ArenaBattleFinalStatusProto finalStatus
		{
			get { return _finalStatus; }
			set { _finalStatus = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
