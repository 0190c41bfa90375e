/*
 * Response to changing a talent's lock, naming the talent by tab and id and returning its lock
 * state with a required status code.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalentLockResponseProto")]
	public class TalentLockResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Required varint; negative codes take ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _tabId;
		[ProtoMember(2, IsRequired = false, Name="tabId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tabId
		{
			get { return _tabId; }
			set { _tabId = value; }
		}

		private int _id;
		[ProtoMember(3, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _locked;
		/// <summary>
		/// locked is an int here, while TalentSkillProto.locked is a bool; a 0 value is never
		/// written and decodes back to 0 from an absent field.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="locked", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int locked
		{
			get { return _locked; }
			set { _locked = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
