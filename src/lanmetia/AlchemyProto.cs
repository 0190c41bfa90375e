/*
 * Carries a repeated list of AlchemyFormulaProto messages and a 64-bit nextFreeTime as one
 * protobuf-net message. Fields with numbers this class does not declare are kept in an extension
 * object, so they are written back out on the next serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AlchemyProto")]
	public class AlchemyProto : IExtensible
	{
		private readonly List<AlchemyFormulaProto> _formula = new List<AlchemyFormulaProto>();
		[ProtoMember(1, Name="formula", DataFormat = DataFormat.Default)]
		public List<AlchemyFormulaProto> formula
		{
			get { return _formula; }
		}

		private long _nextFreeTime;
		/// <summary>
		/// Optional with default 0, so protobuf-net skips writing it when it is 0, and a reader
		/// that finds it absent leaves 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="nextFreeTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long nextFreeTime
		{
			get { return _nextFreeTime; }
			set { _nextFreeTime = value; }
		}
		/// <summary>
		/// Created on first need by Extensible.GetExtensionObject when createIfMissing is true; it
		/// holds any wire fields this class does not declare.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
