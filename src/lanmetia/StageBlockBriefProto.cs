/*
 * Summarizes one block by index, type, enemyId and an awaken flag, all optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="StageBlockBriefProto")]
	public class StageBlockBriefProto : IExtensible
	{
		/// <summary>
		/// All three integers default to 0, so a block at index 0 with type 0 and enemyId 0 is sent
		/// as an empty message and is rebuilt from the defaults on read.
		/// </summary>
		private int _index;
		[ProtoMember(1, IsRequired = false, Name="index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private int _type;
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _enemyId;
		[ProtoMember(3, IsRequired = false, Name="enemyId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemyId
		{
			get { return _enemyId; }
			set { _enemyId = value; }
		}

		/// <summary>
		/// awaken is written only when true; false matches the DefaultValue and is omitted.
		/// </summary>
		private bool _awaken;
		[ProtoMember(4, IsRequired = false, Name="awaken", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool awaken
		{
			get { return _awaken; }
			set { _awaken = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
