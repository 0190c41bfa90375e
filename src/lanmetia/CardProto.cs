/*
 * Represents one card as a protobuf-net message of twelve optional scalar fields under tags 1 to
 * 12, used as the element type of both lists in CardsProto. The id, instId and globalId fields are
 * three separate integers with no link enforced here; globalId is 64-bit while the other two are
 * 32-bit. The five int fields ending in Train have the same types as the matching fields of
 * CardStrengthenResultProto, but they use different tag numbers. Every field equal to its type
 * default is omitted on write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CardProto")]
	public class CardProto : IExtensible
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
		/// Tag 2, a 32-bit varint; CardsProto.nextCardInstId holds a value of the same type, but
		/// nothing here ties the two together.
		/// </summary>
		private int _instId;
		[ProtoMember(2, IsRequired = false, Name="instId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int instId
		{
			get { return _instId; }
			set { _instId = value; }
		}

		private long _globalId;
		[ProtoMember(3, IsRequired = false, Name="globalId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long globalId
		{
			get { return _globalId; }
			set { _globalId = value; }
		}

		private int _level;
		[ProtoMember(4, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Fixed eight-byte double under tag 5, unlike the varint level beside it.
		/// </summary>
		private double _experience;
		[ProtoMember(5, IsRequired = false, Name="experience", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double experience
		{
			get { return _experience; }
			set { _experience = value; }
		}

		private int _awakeTime;
		[ProtoMember(6, IsRequired = false, Name="awakeTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int awakeTime
		{
			get { return _awakeTime; }
			set { _awakeTime = value; }
		}

		/// <summary>
		/// Tags 7 to 11 here; in CardStrengthenResultProto the same names use tags 2 to 6, so
		/// copying values across must go by name, not by tag.
		/// </summary>
		private int _HPTrain;
		[ProtoMember(7, IsRequired = false, Name="HPTrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int HPTrain
		{
			get { return _HPTrain; }
			set { _HPTrain = value; }
		}

		private int _ATKTrain;
		[ProtoMember(8, IsRequired = false, Name="ATKTrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ATKTrain
		{
			get { return _ATKTrain; }
			set { _ATKTrain = value; }
		}

		private int _DEFTrain;
		[ProtoMember(9, IsRequired = false, Name="DEFTrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int DEFTrain
		{
			get { return _DEFTrain; }
			set { _DEFTrain = value; }
		}

		private int _MIGTrain;
		[ProtoMember(10, IsRequired = false, Name="MIGTrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int MIGTrain
		{
			get { return _MIGTrain; }
			set { _MIGTrain = value; }
		}

		private int _AGITrain;
		[ProtoMember(11, IsRequired = false, Name="AGITrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int AGITrain
		{
			get { return _AGITrain; }
			set { _AGITrain = value; }
		}

		private long _lockEndTime;
		[ProtoMember(12, IsRequired = false, Name="lockEndTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lockEndTime
		{
			get { return _lockEndTime; }
			set { _lockEndTime = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
