/*
 * Links a formationId to a retinueId. formationId is required and always written; retinueId is
 * optional and dropped when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueFormationProto")]
	public class RetinueFormationProto : IExtensible
	{
		private int _formationId;
		/// <summary>
		/// The roles are the reverse of RetinueInfoProto, where retinueId is required and
		/// formationId is optional.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="formationId", DataFormat = DataFormat.TwosComplement)]
		public int formationId
		{
			get { return _formationId; }
			set { _formationId = value; }
		}

		private int _retinueId;
		[ProtoMember(2, IsRequired = false, Name="retinueId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int retinueId
		{
			get { return _retinueId; }
			set { _retinueId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
