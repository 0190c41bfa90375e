/*
 * Response with a required result, an optional int isWin and three optional nested messages:
 * ArenaBattleInfoProto, CliffMountainMineProto and OpponentProto. Each nested field is omitted
 * when null, and isWin is omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RobMineResponseProto")]
	public class RobMineResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _isWin;
		/// <summary>
		/// An int rather than a bool, encoded as a varint and skipped when 0, so a 0 here reads the
		/// same as an absent field.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="isWin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int isWin
		{
			get { return _isWin; }
			set { _isWin = value; }
		}

		/// <summary>
		/// Null leaves field 3 off the wire; a reader that finds it absent keeps null.
		/// </summary>
		private ArenaBattleInfoProto _battleInfo;
		[ProtoMember(3, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ArenaBattleInfoProto battleInfo
		{
			get { return _battleInfo; }
			set { _battleInfo = value; }
		}

		private CliffMountainMineProto _newMineInfo;
		[ProtoMember(4, IsRequired = false, Name="newMineInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CliffMountainMineProto newMineInfo
		{
			get { return _newMineInfo; }
			set { _newMineInfo = value; }
		}
		private OpponentProto _opponent;
		[ProtoMember(5, IsRequired = false, Name="opponent", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public OpponentProto opponent
		{
			get { return _opponent; }
			set { _opponent = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
