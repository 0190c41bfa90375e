/*
 * Wraps a single repeated list of ChallengeInfoProto entries under protobuf-net tag 1, so the
 * counters for many ids travel in one message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The challenge counters after a daily reset.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="ChallengeTimesProto")]
	public class ChallengeTimesProto : IExtensible
	{
		/// <summary>
		/// Starts empty and is never null; entries keep their wire order.
		/// </summary>
		private readonly List<ChallengeInfoProto> _challenges = new List<ChallengeInfoProto>();
		[ProtoMember(1, Name="challenges", DataFormat = DataFormat.Default)]
		public List<ChallengeInfoProto> challenges
		{
			get { return _challenges; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
