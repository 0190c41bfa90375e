/*
 * Encodes three fields under tags 1 to 3. Only baseId is required, so it is always written, even
 * when 0, while essence goes out as a fixed eight-byte double.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Composes a gem: the gem given, the essence spent and the gem wanted.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="DiamondComposeRequestProto")]
	public class DiamondComposeRequestProto : IExtensible
	{
		private int _baseId;
		[ProtoMember(1, IsRequired = true, Name="baseId", DataFormat = DataFormat.TwosComplement)]
		public int baseId
		{
			get { return _baseId; }
			set { _baseId = value; }
		}

		private double _essence;
		[ProtoMember(2, IsRequired = false, Name="essence", DataFormat = DataFormat.Default)]
		[DefaultValue(0D)]
		public double essence
		{
			get { return _essence; }
			set { _essence = value; }
		}

		/// <summary>
		/// Defaults to 0, and a zero targetId is dropped on the wire, so the receiver cannot tell
		/// an explicit 0 from an unset target.
		/// </summary>
		private int _targetId;
		[ProtoMember(3, IsRequired = false, Name="targetId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
