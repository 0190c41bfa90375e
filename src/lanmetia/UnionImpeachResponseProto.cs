/*
 * Returns a required result code and an optional chairman integer under tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionImpeachResponseProto")]
	public class UnionImpeachResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// result always goes on the wire, including 0, whereas chairman is skipped at 0 and reads
		/// back as 0 when missing.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _chairman;
		[ProtoMember(2, IsRequired = false, Name="chairman", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int chairman
		{
			get { return _chairman; }
			set { _chairman = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
