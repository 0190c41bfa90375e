/*
 * Request with a required int index, an optional nested BattleDetailInfoProto and an optional bool
 * isBribe.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BeliefFightEndRequestProto")]
	public class BeliefFightEndRequestProto : IExtensible
	{
		private int _index;
		[ProtoMember(1, IsRequired = true, Name="index", DataFormat = DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private BattleDetailInfoProto _battleInfo;
		/// <summary>
		/// Left null when not set, in which case field 2 is omitted from the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="battleInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BattleDetailInfoProto battleInfo
		{
			get { return _battleInfo; }
			set { _battleInfo = value; }
		}

		private bool _isBribe;
		/// <summary>
		/// With default false, false is never written; only true reaches the wire, as tag 0x18
		/// followed by the byte 1.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="isBribe", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isBribe
		{
			get { return _isBribe; }
			set { _isBribe = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
