/*
 * Sends a stone id that is always written, plus three optional ints; an operation, weapon id or
 * slot left at zero is not written and reads back as zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// An operation on a mystery stone; weaponId and slot name the weapon slot where the
	/// operation needs one.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="OperationMysteryStoneRequestProto")]
	public class OperationMysteryStoneRequestProto : IExtensible
	{
		private int _id;
		/// <summary>
		/// The only required member; id is written even when it is zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _operation;
		/// <summary>
		/// DefaultValue(0) plays the same role here as default(int) does elsewhere: a zero
		/// operation is skipped on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="operation", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int operation
		{
			get { return _operation; }
			set { _operation = value; }
		}

		private int _weaponId;
		[ProtoMember(3, IsRequired = false, Name="weaponId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int weaponId
		{
			get { return _weaponId; }
			set { _weaponId = value; }
		}

		private int _slot;
		[ProtoMember(4, IsRequired = false, Name="slot", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int slot
		{
			get { return _slot; }
			set { _slot = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
