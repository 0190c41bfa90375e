/*
 * Maps a two-field protobuf-net message. The name field is marked required, so it is written even
 * when empty, while isMale is written only when true.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// The new character's name and sex, sent when the server found no character (S2C_NOCHARRET).
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CreateCharRequestProto")]
	public class CreateCharRequestProto : IExtensible
	{
		/// <summary>
		/// Starts as an empty string rather than null, so a request built without setting a name
		/// still serializes tag 1.
		/// </summary>
		private string _name = "";
		[ProtoMember(1, IsRequired = true, Name="name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private bool _isMale;
		[ProtoMember(2, IsRequired = false, Name="isMale", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isMale
		{
			get { return _isMale; }
			set { _isMale = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
