/*
 * Carries a brief snapshot of one stage as a protobuf-net message: four integer fields, two
 * repeated lists of nested messages, an energy value and two more integers, each bound to a fixed
 * field number. The serializer reads and writes through the public properties. The lists have no
 * setters, so deserialization fills the list instances created here. Fields on the wire that this
 * class does not declare are kept in the extension object, so they survive a read followed by a
 * rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageStateBriefProto")]
	public class StageStateBriefProto : IExtensible
	{
		/// <summary>
		/// Optional int fields like this one are written as plain varints and skipped when they
		/// equal their DefaultValue of 0. A reader therefore gets 0 whether the sender wrote 0 or
		/// nothing, and a negative value takes ten bytes on the wire.
		/// </summary>
		private int _stageId;
		[ProtoMember(1, IsRequired = false, Name="stageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageId
		{
			get { return _stageId; }
			set { _stageId = value; }
		}

		private int _stageType;
		[ProtoMember(2, IsRequired = false, Name="stageType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageType
		{
			get { return _stageType; }
			set { _stageType = value; }
		}

		private int _formationId;
		[ProtoMember(3, IsRequired = false, Name="formationId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int formationId
		{
			get { return _formationId; }
			set { _formationId = value; }
		}

		private int _currentBlockIndex;
		[ProtoMember(4, IsRequired = false, Name="currentBlockIndex", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentBlockIndex
		{
			get { return _currentBlockIndex; }
			set { _currentBlockIndex = value; }
		}

		/// <summary>
		/// Readonly and created up front, because deserialization adds each incoming element to
		/// this list. Reading into an instance that already holds entries appends to them rather
		/// than replacing them, and an empty list puts nothing on the wire.
		/// </summary>
		private readonly List<StageBlockBriefProto> _blocks = new List<StageBlockBriefProto>();
		[ProtoMember(5, Name="blocks", DataFormat = DataFormat.Default)]
		public List<StageBlockBriefProto> blocks
		{
			get { return _blocks; }
		}

		private readonly List<VariableValueProto> _curHps = new List<VariableValueProto>();
		[ProtoMember(6, Name="curHps", DataFormat = DataFormat.Default)]
		public List<VariableValueProto> curHps
		{
			get { return _curHps; }
		}

		/// <summary>
		/// DataFormat.Default for a double means a fixed eight-byte field; 0.0 is the default and
		/// is left out.
		/// </summary>
		private double _energy;
		[ProtoMember(7, IsRequired = false, Name="energy", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double energy
		{
			get { return _energy; }
			set { _energy = value; }
		}

		private int _goldBoxNum;
		[ProtoMember(8, IsRequired = false, Name="goldBoxNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int goldBoxNum
		{
			get { return _goldBoxNum; }
			set { _goldBoxNum = value; }
		}

		private int _enemyAttributeX;
		[ProtoMember(9, IsRequired = false, Name="enemyAttributeX", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyAttributeX
		{
			get { return _enemyAttributeX; }
			set { _enemyAttributeX = value; }
		}

		/// <summary>
		/// Holds fields read from the wire that match no ProtoMember here; GetExtensionObject
		/// creates it on demand when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
