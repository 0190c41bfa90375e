/*
 * Response carrying a required index beside a required result, plus optional structureId and
 * beliefThisRound that are omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefUpgradeSturctureResponseProto")]
	public class BeliefUpgradeSturctureResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _index;
		/// <summary>
		/// Required like result, so both are written on every response even when 0.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="index", DataFormat = DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private int _structureId;
		/// <summary>
		/// A structureId of 0 is not serialized, so a reader cannot tell 0 from a response that
		/// left it unset.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="structureId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int structureId
		{
			get { return _structureId; }
			set { _structureId = value; }
		}

		private int _beliefThisRound;
		[ProtoMember(4, IsRequired = false, Name="beliefThisRound", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int beliefThisRound
		{
			get { return _beliefThisRound; }
			set { _beliefThisRound = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
