/*
 * Returns a required result code with optional memberId and chairman integers under tags 2 and 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionChairmanDemiseResponseProto")]
	public class UnionChairmanDemiseResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// result is written unconditionally, while the two optional ints are skipped at 0, so a
		/// reader cannot tell an absent memberId from an explicit 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _memberId;
		[ProtoMember(2, IsRequired = false, Name="memberId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int memberId
		{
			get { return _memberId; }
			set { _memberId = value; }
		}

		private int _chairman;
		[ProtoMember(3, IsRequired = false, Name="chairman", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int chairman
		{
			get { return _chairman; }
			set { _chairman = value; }
		}

		/// <summary>
		/// Extension storage for undeclared tags, created lazily on request.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
