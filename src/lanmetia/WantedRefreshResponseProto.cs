/*
 * A reply holding a required result, an isAuto flag and a wantedList of WantedBossProto entries as
 * fields 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="WantedRefreshResponseProto")]
	public class WantedRefreshResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private bool _isAuto;
		[ProtoMember(2, IsRequired = false, Name="isAuto", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isAuto
		{
			get { return _isAuto; }
			set { _isAuto = value; }
		}

		/// <summary>
		/// An empty list writes nothing, so a reply with no bosses decodes to an empty list, not to
		/// null.
		/// </summary>
		private readonly List<WantedBossProto> _wantedList = new List<WantedBossProto>();
		[ProtoMember(3, Name="wantedList", DataFormat = DataFormat.Default)]
		public List<WantedBossProto> wantedList
		{
			get { return _wantedList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
