/*
 * Holds a single required challengeTimes count as protobuf field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WantedChallengeTimesProto")]
	public class WantedChallengeTimesProto : IExtensible
	{
		private int _challengeTimes;
		/// <summary>
		/// Because the field is required, it is written even when it is 0, so every instance sent
		/// carries it.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="challengeTimes", DataFormat = DataFormat.TwosComplement)]
		public int challengeTimes
		{
			get { return _challengeTimes; }
			set { _challengeTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
