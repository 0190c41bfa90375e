/*
 * Returns a result code, a GodhoodProto, and a further set of values in flat int fields idNew,
 * qualityNew, attackNew, HPNew and recoverNew. These sit beside godHoodInfo rather than in a
 * second GodhoodProto, and their names match GodhoodProto's id, quality, ATK, HP and recover.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GodhoodRefreshResponseProto")]
	public class GodhoodRefreshResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private GodhoodProto _godHoodInfo;
		[ProtoMember(2, IsRequired = false, Name="godHoodInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GodhoodProto godHoodInfo
		{
			get { return _godHoodInfo; }
			set { _godHoodInfo = value; }
		}

		private int _idNew;
		/// <summary>
		/// Any New field left at 0 is not sent, so a reader cannot tell a real 0 from a value the
		/// sender never set.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="idNew", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int idNew
		{
			get { return _idNew; }
			set { _idNew = value; }
		}

		private int _qualityNew;
		[ProtoMember(4, IsRequired = false, Name="qualityNew", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int qualityNew
		{
			get { return _qualityNew; }
			set { _qualityNew = value; }
		}

		private int _attackNew;
		[ProtoMember(5, IsRequired = false, Name="attackNew", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int attackNew
		{
			get { return _attackNew; }
			set { _attackNew = value; }
		}

		private int _HPNew;
		/// <summary>
		/// Tag order differs from GodhoodProto, where HP is tag 4 and ATK tag 5; here attackNew is
		/// 5 and HPNew 6, so tag numbers cannot be copied across.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="HPNew", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int HPNew
		{
			get { return _HPNew; }
			set { _HPNew = value; }
		}

		private int _recoverNew;
		[ProtoMember(7, IsRequired = false, Name="recoverNew", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int recoverNew
		{
			get { return _recoverNew; }
			set { _recoverNew = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
