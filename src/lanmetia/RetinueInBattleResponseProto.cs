/*
 * Carries a required result code and two formation/id pairs, formation with id and secondFormation
 * with secondId, as optional protobuf fields 2 to 5.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueInBattleResponseProto")]
	public class RetinueInBattleResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Each of the four optional ints is written only when non-zero. A reply that sets only
		/// formation and id sends fields 1 to 3 and nothing for 4 and 5.
		/// </summary>
		private int _formation;
		[ProtoMember(2, IsRequired = false, Name="formation", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int formation
		{
			get { return _formation; }
			set { _formation = value; }
		}

		private int _id;
		[ProtoMember(3, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// The second pair is independent of the first; nothing in this class checks that both or
		/// neither are set.
		/// </summary>
		private int _secondFormation;
		[ProtoMember(4, IsRequired = false, Name="secondFormation", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int secondFormation
		{
			get { return _secondFormation; }
			set { _secondFormation = value; }
		}

		private int _secondId;
		[ProtoMember(5, IsRequired = false, Name="secondId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int secondId
		{
			get { return _secondId; }
			set { _secondId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
