/*
 * Describes one survival wave by six ints: wave, boss, prefix, added skill, difficulty and altar.
 * It is nested in both the battle begin and end responses. Each field is optional with default 0,
 * so 0 doubles as "not set" and is never written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SurvivalWaveProto")]
	public class SurvivalWaveProto : IExtensible
	{
		private int _waveId;
		/// <summary>
		/// Ids are plain varints, so values up to 127 take a single byte after the tag.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="waveId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int waveId
		{
			get { return _waveId; }
			set { _waveId = value; }
		}

		private int _bossId;
		[ProtoMember(2, IsRequired = false, Name="bossId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossId
		{
			get { return _bossId; }
			set { _bossId = value; }
		}

		private int _prefixId;
		[ProtoMember(3, IsRequired = false, Name="prefixId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int prefixId
		{
			get { return _prefixId; }
			set { _prefixId = value; }
		}

		private int _addSkillId;
		[ProtoMember(4, IsRequired = false, Name="addSkillId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int addSkillId
		{
			get { return _addSkillId; }
			set { _addSkillId = value; }
		}

		private int _difficulty;
		/// <summary>
		/// difficulty shares the 0 default, so a zero difficulty and a missing one decode the same.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="difficulty", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}

		private int _altarId;
		/// <summary>
		/// Tag 6 is the highest in use; new fields need unused tag numbers, and readers that do not
		/// know a tag keep it in extensionObject instead of failing.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="altarId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int altarId
		{
			get { return _altarId; }
			set { _altarId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
