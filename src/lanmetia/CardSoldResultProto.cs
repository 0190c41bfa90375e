/*
 * Reply message carrying a double gold amount under tag 1 and a repeated RewardProto list under
 * tag 2, read and written by protobuf-net.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CardSoldResultProto")]
	public class CardSoldResultProto : IExtensible
	{
		private double _gold;
		[ProtoMember(1, IsRequired = false, Name="gold", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		/// <summary>
		/// Never null; a reply without tag 2 leaves it empty, and each RewardProto that is read
		/// gets appended.
		/// </summary>
		private readonly List<RewardProto> _boxes = new List<RewardProto>();
		[ProtoMember(2, Name="boxes", DataFormat = DataFormat.Default)]
		public List<RewardProto> boxes
		{
			get { return _boxes; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
