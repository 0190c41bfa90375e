/*
 * Pairs a backyardMineType integer with a level integer. It is the element type of
 * BackyardMineProto's list and the payload of BackyardMineUpgradeResponseProto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BackYardMineDetailInfoProto")]
	public class BackYardMineDetailInfoProto : IExtensible
	{
		/// <summary>
		/// Both fields are optional varints, so a type or level of 0 is not written and reads back
		/// as 0.
		/// </summary>
		private int _backyardMineType;
		[ProtoMember(1, IsRequired = false, Name="backyardMineType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int backyardMineType
		{
			get { return _backyardMineType; }
			set { _backyardMineType = value; }
		}

		private int _level;
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
