/*
 * Wraps an optional nested UnionMemberProto under tag 1 and an action integer under tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionApplyRequestProto")]
	public class UnionApplyRequestProto : IExtensible
	{
		private UnionMemberProto _member;
		/// <summary>
		/// The member is written as a length-prefixed sub-message; a null member is left off the
		/// wire and reads back as null, so readers check it before use.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="member", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public UnionMemberProto member
		{
			get { return _member; }
			set { _member = value; }
		}

		private int _action;
		[ProtoMember(2, IsRequired = false, Name="action", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int action
		{
			get { return _action; }
			set { _action = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
