/*
 * End-of-fight snapshot holding two double hit-point totals and one RetinueFormationProto list per
 * side. ArenaBattleInfoProto holds it under its finalStatus tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ArenaBattleFinalStatusProto")]
	public class ArenaBattleFinalStatusProto : IExtensible
	{
		private double _myHP;
		[ProtoMember(1, IsRequired = false, Name="myHP", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double myHP
		{
			get { return _myHP; }
			set { _myHP = value; }
		}

		private double _enemyHP;
		[ProtoMember(2, IsRequired = false, Name="enemyHP", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double enemyHP
		{
			get { return _enemyHP; }
			set { _enemyHP = value; }
		}

		/// <summary>
		/// Readonly and created up front, so the getter never returns null. protobuf-net appends
		/// decoded entries to this same list, so reading into an instance that already has entries
		/// adds to them rather than replacing them.
		/// </summary>
		private readonly List<RetinueFormationProto> _myFormationList = new List<RetinueFormationProto>();
		[ProtoMember(3, Name="myFormationList", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> myFormationList
		{
			get { return _myFormationList; }
		}

		/// <summary>
		/// Follows the same rule as myFormationList. Each element is written as its own tag 4
		/// entry, and an empty list writes nothing.
		/// </summary>
		private readonly List<RetinueFormationProto> _enemyFormationList = new List<RetinueFormationProto>();
		[ProtoMember(4, Name="enemyFormationList", DataFormat = DataFormat.Default)]
		public List<RetinueFormationProto> enemyFormationList
		{
			get { return _enemyFormationList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
