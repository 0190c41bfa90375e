/*
 * Describes one block as eight required scalar fields, numbered 1 to 8 on the wire: seven ints and
 * one bool. Because every field is required, protobuf-net writes each one even when it holds 0 or
 * false, so a serialized block always carries all eight tags.
 */
using System;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefBlockProto")]
	public class BeliefBlockProto : IExtensible
	{
		private int _index;
		/// <summary>
		/// Ints are encoded as two's-complement varints: 0 to 127 take one byte after the one-byte
		/// tag 0x08, while any negative value such as -1 takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="index", DataFormat = DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private int _type;
		[ProtoMember(2, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _structureId;
		[ProtoMember(3, IsRequired = true, Name="structureId", DataFormat = DataFormat.TwosComplement)]
		public int structureId
		{
			get { return _structureId; }
			set { _structureId = value; }
		}

		private int _bossId;
		[ProtoMember(4, IsRequired = true, Name="bossId", DataFormat = DataFormat.TwosComplement)]
		public int bossId
		{
			get { return _bossId; }
			set { _bossId = value; }
		}

		private int _bossDifficulty;
		[ProtoMember(5, IsRequired = true, Name="bossDifficulty", DataFormat = DataFormat.TwosComplement)]
		public int bossDifficulty
		{
			get { return _bossDifficulty; }
			set { _bossDifficulty = value; }
		}

		private bool _isBigBlock;
		/// <summary>
		/// Encoded as varint 0 or 1; false still appears on the wire because the field is required.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name="isBigBlock", DataFormat = DataFormat.Default)]
		public bool isBigBlock
		{
			get { return _isBigBlock; }
			set { _isBigBlock = value; }
		}

		private int _brotherIndex;
		[ProtoMember(7, IsRequired = true, Name="brotherIndex", DataFormat = DataFormat.TwosComplement)]
		public int brotherIndex
		{
			get { return _brotherIndex; }
			set { _brotherIndex = value; }
		}

		private int _specialStructureId;
		[ProtoMember(8, IsRequired = true, Name="specialStructureId", DataFormat = DataFormat.TwosComplement)]
		public int specialStructureId
		{
			get { return _specialStructureId; }
			set { _specialStructureId = value; }
		}
		/// <summary>
		/// Stores wire fields with numbers not declared above, so they survive a read followed by a
		/// write.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
