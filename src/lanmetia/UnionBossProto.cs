/*
 * Describes one boss entry as nine optional fields: seven TwosComplement integers and two bools
 * under tags 1 to 9. Every field falls back to 0 or false, so an instance left at its defaults
 * with no extension data serializes to zero bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionBossProto")]
	public class UnionBossProto : IExtensible
	{
		private int _instID;
		/// <summary>
		/// TwosComplement writes a plain varint: small positive values take one or two bytes, while
		/// any negative value takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="instID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int instID
		{
			get { return _instID; }
			set { _instID = value; }
		}

		private int _bossID;
		[ProtoMember(2, IsRequired = false, Name="bossID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossID
		{
			get { return _bossID; }
			set { _bossID = value; }
		}

		private int _level;
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _points;
		[ProtoMember(4, IsRequired = false, Name="points", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int points
		{
			get { return _points; }
			set { _points = value; }
		}

		private int _status;
		[ProtoMember(5, IsRequired = false, Name="status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private int _needGuildLevel;
		[ProtoMember(6, IsRequired = false, Name="needGuildLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int needGuildLevel
		{
			get { return _needGuildLevel; }
			set { _needGuildLevel = value; }
		}

		private bool _hasEnoughPoints;
		/// <summary>
		/// The bools use the Default varint format with a single value byte when true; false
		/// matches the DefaultValue and is omitted.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name="hasEnoughPoints", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool hasEnoughPoints
		{
			get { return _hasEnoughPoints; }
			set { _hasEnoughPoints = value; }
		}

		private bool _hasReward;
		[ProtoMember(8, IsRequired = false, Name="hasReward", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool hasReward
		{
			get { return _hasReward; }
			set { _hasReward = value; }
		}

		/// <summary>
		/// Nothing here computes hasEnoughPoints from points and requeiredPoints; each field holds
		/// only what was set or read.
		/// </summary>
		private int _requeiredPoints;
		[ProtoMember(9, IsRequired = false, Name="requeiredPoints", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int requeiredPoints
		{
			get { return _requeiredPoints; }
			set { _requeiredPoints = value; }
		}

		/// <summary>
		/// Unknown tags are kept here and written back out, so a read-then-write round trip does
		/// not drop them.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
