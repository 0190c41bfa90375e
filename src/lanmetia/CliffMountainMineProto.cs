/*
 * Describes one mine entry for protobuf-net: six optional numeric fields, two of them 64-bit
 * times, and an optional nested OpponentProto. Scalars equal to zero and a null opponentInfo are
 * left off the wire. As a result, a freshly read entry with no opponent has opponentInfo set to
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CliffMountainMineProto")]
	public class CliffMountainMineProto : IExtensible
	{
		/// <summary>
		/// Tag 1; the id is not checked for uniqueness within the parent list.
		/// </summary>
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _mineType;
		[ProtoMember(2, IsRequired = false, Name="mineType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mineType
		{
			get { return _mineType; }
			set { _mineType = value; }
		}

		private int _level;
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// ownTime and quitTime are separate longs; no order between them is checked here.
		/// </summary>
		private long _ownTime;
		[ProtoMember(4, IsRequired = false, Name="ownTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long ownTime
		{
			get { return _ownTime; }
			set { _ownTime = value; }
		}

		private long _quitTime;
		[ProtoMember(5, IsRequired = false, Name="quitTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long quitTime
		{
			get { return _quitTime; }
			set { _quitTime = value; }
		}

		/// <summary>
		/// outputNum and remainNum are independent ints under tags 6 and 7; nothing keeps remainNum
		/// at or below outputNum.
		/// </summary>
		private int _outputNum;
		[ProtoMember(6, IsRequired = false, Name="outputNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int outputNum
		{
			get { return _outputNum; }
			set { _outputNum = value; }
		}

		private int _remainNum;
		[ProtoMember(7, IsRequired = false, Name="remainNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int remainNum
		{
			get { return _remainNum; }
			set { _remainNum = value; }
		}

		/// <summary>
		/// Tag 8, a length-prefixed nested message; check it for null before reading its fields.
		/// </summary>
		private OpponentProto _opponentInfo;
		[ProtoMember(8, IsRequired = false, Name="opponentInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public OpponentProto opponentInfo
		{
			get { return _opponentInfo; }
			set { _opponentInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
