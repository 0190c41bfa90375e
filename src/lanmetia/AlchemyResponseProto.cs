/*
 * Reply holding a result code, an updated WeaponProto and an optional AlchemyFormulaProto, each
 * nested message under its own tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AlchemyResponseProto")]
	public class AlchemyResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Null unless the sender included tag 2.
		/// </summary>
		private WeaponProto _targetWeaponInfo;
		[ProtoMember(2, IsRequired = false, Name="targetWeaponInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WeaponProto targetWeaponInfo
		{
			get { return _targetWeaponInfo; }
			set { _targetWeaponInfo = value; }
		}

		/// <summary>
		/// Stays null when no formula is sent, so a null check tells whether one came back. When
		/// present it carries only the id that AlchemyFormulaProto defines.
		/// </summary>
		private AlchemyFormulaProto _newFormula;
		[ProtoMember(3, IsRequired = false, Name="newFormula", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AlchemyFormulaProto newFormula
		{
			get { return _newFormula; }
			set { _newFormula = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
