/*
 * Response to a talent level-up: the required status code, the tab and id of the talent, its level
 * and a long named talent. It has the create response's layout plus level, with the points field
 * at tag 5 under a different name.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalentLevelupResponseProto")]
	public class TalentLevelupResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// As the only required member, result is written on every message, even when it is 0.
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

		private int _level;
		/// <summary>
		/// A level of 0 cannot be told apart from an absent one, since 0 is the declared default
		/// and is not written.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private long _talent;
		[ProtoMember(5, IsRequired = false, Name="talent", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long talent
		{
			get { return _talent; }
			set { _talent = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
