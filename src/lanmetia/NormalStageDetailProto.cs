/*
 * Describes one entry of a normal-stage run: the process step, the enemy's id, prefix and level,
 * the dropped items, gold, experience and a type. NormalStageBriefProto holds a list of these
 * under details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="NormalStageDetailProto")]
	public class NormalStageDetailProto : IExtensible
	{
		/// <summary>
		/// process is an int here but a double in NormalStageOpenProto; the two share only a name.
		/// </summary>
		private int _process;
		[ProtoMember(1, IsRequired = false, Name="process", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int process
		{
			get { return _process; }
			set { _process = value; }
		}

		private int _enemyId;
		[ProtoMember(2, IsRequired = false, Name="enemyId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyId
		{
			get { return _enemyId; }
			set { _enemyId = value; }
		}

		private int _enemyPrefixId;
		[ProtoMember(3, IsRequired = false, Name="enemyPrefixId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyPrefixId
		{
			get { return _enemyPrefixId; }
			set { _enemyPrefixId = value; }
		}

		/// <summary>
		/// Readonly list; deserialization appends decoded ItemProto entries to it, so merging a
		/// second message into the same instance accumulates the items from both.
		/// </summary>
		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(4, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}

		private int _enemyLevel;
		[ProtoMember(5, IsRequired = false, Name="enemyLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyLevel
		{
			get { return _enemyLevel; }
			set { _enemyLevel = value; }
		}

		/// <summary>
		/// gold and exp are doubles written as fixed 8-byte fields; zero is the default and is
		/// omitted.
		/// </summary>
		private double _gold;
		[ProtoMember(6, IsRequired = false, Name="gold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		private double _exp;
		[ProtoMember(7, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		/// <summary>
		/// type is an open int; the class accepts any value and maps it to nothing.
		/// </summary>
		private int _type;
		[ProtoMember(8, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
