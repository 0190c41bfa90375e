using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// Function unlock flags: intValue is the function id, boolValue whether it is unlocked.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="FunctionLockChangeProto")]
	public class FunctionLockChangeProto : IExtensible
	{
		private readonly List<IntBoolProto> _functions = new List<IntBoolProto>();
		[ProtoMember(1, Name="functions", DataFormat = DataFormat.Default)]
		public List<IntBoolProto> functions
		{
			get { return _functions; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
