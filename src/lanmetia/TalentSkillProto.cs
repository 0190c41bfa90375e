/*
 * One talent entry as listed in TalentSystemProto: a required id plus an optional level and a lock
 * flag.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalentSkillProto")]
	public class TalentSkillProto : IExtensible
	{
		private int _id;
		/// <summary>
		/// Required, so an id of 0 is still written.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _level;
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private bool _locked;
		/// <summary>
		/// A bool with default false: only true is written, as one varint byte after the tag.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="locked", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool locked
		{
			get { return _locked; }
			set { _locked = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
