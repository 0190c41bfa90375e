/*
 * Summarizes one player as a protobuf-net message of eleven optional fields: id, name and gender
 * flag, level and icon, a leave time and two presence flags, a recommendType, tid and dps. Every
 * field is left off the wire at its default (0, false or the empty string), so a receiver treats
 * absent and default alike. The class is the element type of BriefPlayersProto.players.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BriefPlayerProto")]
	public class BriefPlayerProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Initialized to match its DefaultValue, so a message without tag 2 leaves name non-null;
		/// tid at tag 10 is set up the same way.
		/// </summary>
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private bool _isMale;
		[ProtoMember(3, IsRequired = false, Name="isMale", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isMale
		{
			get { return _isMale; }
			set { _isMale = value; }
		}

		private int _level;
		[ProtoMember(4, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _icon;
		[ProtoMember(5, IsRequired = false, Name="icon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}

		/// <summary>
		/// A long varint; negative values would take ten bytes, while 0 is omitted entirely.
		/// </summary>
		private long _leaveTime;
		[ProtoMember(6, IsRequired = false, Name="leaveTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long leaveTime
		{
			get { return _leaveTime; }
			set { _leaveTime = value; }
		}

		/// <summary>
		/// inGame and isFriend are independent flags; nothing here links either one to leaveTime.
		/// </summary>
		private bool _inGame;
		[ProtoMember(7, IsRequired = false, Name="inGame", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool inGame
		{
			get { return _inGame; }
			set { _inGame = value; }
		}

		private bool _isFriend;
		[ProtoMember(8, IsRequired = false, Name="isFriend", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isFriend
		{
			get { return _isFriend; }
			set { _isFriend = value; }
		}

		private int _recommendType;
		[ProtoMember(9, IsRequired = false, Name="recommendType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int recommendType
		{
			get { return _recommendType; }
			set { _recommendType = value; }
		}

		private string _tid = "";
		[ProtoMember(10, IsRequired = false, Name="tid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tid
		{
			get { return _tid; }
			set { _tid = value; }
		}

		/// <summary>
		/// Encoded as a fixed 8-byte double at tag 11; 0.0 is its default and is not sent.
		/// </summary>
		private double _dps;
		[ProtoMember(11, IsRequired = false, Name="dps", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double dps
		{
			get { return _dps; }
			set { _dps = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
