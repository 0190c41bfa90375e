/*
 * Sends a retinue ID, a slot index and a confirm flag as a protobuf-net request; only the retinue
 * ID is marked required.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Keeps (confirm) or drops the refreshed godhood of a retinue slot.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GodhoodRefreshConfirmRequestProto")]
	public class GodhoodRefreshConfirmRequestProto : IExtensible
	{
		private int _retinueId;
		/// <summary>
		/// IsRequired makes protobuf-net write tag 1 even when the ID is 0, so the receiver always
		/// finds it.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="retinueId", DataFormat = DataFormat.TwosComplement)]
		public int retinueId
		{
			get { return _retinueId; }
			set { _retinueId = value; }
		}

		private int _index;
		[ProtoMember(2, IsRequired = false, Name="index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private bool _confirm;
		/// <summary>
		/// DefaultValue(false) means confirm false sends nothing under tag 3, so a false answer
		/// looks the same as leaving the flag out.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="confirm", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
