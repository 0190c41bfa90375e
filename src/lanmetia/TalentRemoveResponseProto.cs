/*
 * Response to removing talents: a status code, the tab, every removed id, and totals named talent
 * (a long) and diamond (an int).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalentRemoveResponseProto")]
	public class TalentRemoveResponseProto : IExtensible
	{
		private int _result;
		/// <summary>
		/// Required status, written even when it is 0.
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

		/// <summary>
		/// Readonly list that is never null; the ints are written one tag per element (not packed),
		/// and decoding appends each element to this list.
		/// </summary>
		private readonly List<int> _ids = new List<int>();
		[ProtoMember(3, Name="ids", DataFormat = DataFormat.TwosComplement)]
		public List<int> ids
		{
			get { return _ids; }
		}

		private long _talent;
		[ProtoMember(4, IsRequired = false, Name="talent", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long talent
		{
			get { return _talent; }
			set { _talent = value; }
		}

		private int _diamond;
		/// <summary>
		/// Like talent, diamond is omitted while it is 0, so a reader sees 0 for both when neither
		/// was sent.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="diamond", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
