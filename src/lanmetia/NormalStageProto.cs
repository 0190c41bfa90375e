/*
 * Holds normal-stage state: the current stage id, an optional nested NormalStageOpenProto, and the
 * level, boss, progress and difficulty. Unlike NormalStageBriefProto it has no result code or
 * detail list, and every field is optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="NormalStageProto")]
	public class NormalStageProto : IExtensible
	{
		private int _currentStageId;
		[ProtoMember(1, IsRequired = false, Name="currentStageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentStageId
		{
			get { return _currentStageId; }
			set { _currentStageId = value; }
		}

		/// <summary>
		/// A nested message that defaults to null and is written only when set; a reader that gets
		/// no tag 2 leaves it null, so callers must check it before dereferencing.
		/// </summary>
		private NormalStageOpenProto _openedStageDetail;
		[ProtoMember(2, IsRequired = false, Name="openedStageDetail", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public NormalStageOpenProto openedStageDetail
		{
			get { return _openedStageDetail; }
			set { _openedStageDetail = value; }
		}

		private int _level;
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _bossId;
		[ProtoMember(4, IsRequired = false, Name="bossId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossId
		{
			get { return _bossId; }
			set { _bossId = value; }
		}

		/// <summary>
		/// A double written as fixed 8 bytes; zero is skipped as the default.
		/// </summary>
		private double _progress;
		[ProtoMember(5, IsRequired = false, Name="progress", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		/// <summary>
		/// A varint int with no range check; zero and absent read back alike.
		/// </summary>
		private int _difficulty;
		[ProtoMember(6, IsRequired = false, Name="difficulty", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
