/*
 * Carries a reply holding a result code, a toolType and a newToolLevel as protobuf fields 1 to 3.
 * Result is always written, and the two optional ints are left out whenever they equal 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UpToolLevelResponseProto")]
	public class UpToolLevelResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _toolType;
		[ProtoMember(2, IsRequired = false, Name="toolType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int toolType
		{
			get { return _toolType; }
			set { _toolType = value; }
		}

		private int _newToolLevel;
		/// <summary>
		/// A newToolLevel of 0 is not sent, so decoding into a new instance gives 0 whether or not
		/// the sender set it.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="newToolLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int newToolLevel
		{
			get { return _newToolLevel; }
			set { _newToolLevel = value; }
		}

		private IExtension extensionObject;

		/// <summary>
		/// Lets protobuf-net store fields that this contract doesn't declare. The holder is created
		/// only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
