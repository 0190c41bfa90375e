/*
 * Protobuf-net message holding an endTime, a voteValue, a haveVoted flag and a list of
 * PlaneVoteInfoProto entries; all scalars are optional and skipped at their defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="PlanesVoteProto")]
	public class PlanesVoteProto : IExtensible
	{
		/// <summary>
		/// A 64-bit varint; 0 is both the default and the value read when field 1 is absent.
		/// </summary>
		private long _endTime;
		[ProtoMember(1, IsRequired = false, Name="endTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		private int _voteValue;
		[ProtoMember(2, IsRequired = false, Name="voteValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int voteValue
		{
			get { return _voteValue; }
			set { _voteValue = value; }
		}

		private bool _haveVoted;
		[ProtoMember(3, IsRequired = false, Name="haveVoted", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool haveVoted
		{
			get { return _haveVoted; }
			set { _haveVoted = value; }
		}

		/// <summary>
		/// Each PlaneVoteInfoProto is written as a nested length-delimited message under field 4.
		/// </summary>
		private readonly List<PlaneVoteInfoProto> _planes = new List<PlaneVoteInfoProto>();
		[ProtoMember(4, Name="planes", DataFormat = DataFormat.Default)]
		public List<PlaneVoteInfoProto> planes
		{
			get { return _planes; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
