/*
 * Sends the end of one fight and the start of the next with a required stageId, an optional
 * rankId, enemyId and result, and an optional nested BattleDetailInfoProto.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// One fight of a stage ended and the next one starts. result is 1 when the enemy was beaten.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageContinueRequestProto")]
	public class StageContinueRequestProto : IExtensible
	{
		/// <summary>
		/// The only required field, written even when it is 0; the integer fields after it are
		/// omitted at 0 and read back as 0.
		/// </summary>
		private int _stageId;
		[ProtoMember(1, IsRequired = true, Name="stageId", DataFormat = DataFormat.TwosComplement)]
		public int stageId
		{
			get { return _stageId; }
			set { _stageId = value; }
		}

		private int _rankId;
		[ProtoMember(2, IsRequired = false, Name="rankId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private int _enemyId;
		[ProtoMember(3, IsRequired = false, Name="enemyId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int enemyId
		{
			get { return _enemyId; }
			set { _enemyId = value; }
		}

		/// <summary>
		/// result is left out at 0, so a result of 0 and an absent result read back the same.
		/// </summary>
		private int _result;
		[ProtoMember(4, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Null unless set; a null battleInfo is not written, and a reader gets null back, not an
		/// empty object.
		/// </summary>
		private BattleDetailInfoProto _battleInfo;
		[ProtoMember(5, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BattleDetailInfoProto battleInfo
		{
			get { return _battleInfo; }
			set { _battleInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
