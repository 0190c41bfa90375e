/*
 * Answers the start of a stage with a required result and an optional stageId, rankId, progress
 * and 64-bit seed. Every optional field is left out at 0, so a reply that carries only result
 * reads back with every other value at 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StagePveBeginResponseProto")]
	public class StagePveBeginResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _stageId;
		[ProtoMember(2, IsRequired = false, Name="stageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageId
		{
			get { return _stageId; }
			set { _stageId = value; }
		}

		private int _rankId;
		[ProtoMember(3, IsRequired = false, Name="rankId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private int _progress;
		[ProtoMember(4, IsRequired = false, Name="progress", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		/// <summary>
		/// seed is a long in varint form, so the full 64-bit range round-trips; a negative seed
		/// takes ten bytes, and a seed of 0 is not sent.
		/// </summary>
		private long _seed;
		[ProtoMember(5, IsRequired = false, Name="seed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long seed
		{
			get { return _seed; }
			set { _seed = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
