/*
 * Records one entry's retinueId, level and exp as optional protobuf fields; RetinueExpChangeProto
 * gathers these in a list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueExpInfoProto")]
	public class RetinueExpInfoProto : IExtensible
	{
		private int _retinueId;
		/// <summary>
		/// retinueId and level are varints, and both are omitted when 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="retinueId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int retinueId
		{
			get { return _retinueId; }
			set { _retinueId = value; }
		}

		private int _level;
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// exp is a double sent as 8 fixed bytes, so fractional amounts survive; 0.0 matches
		/// DefaultValue and is left out.
		/// </summary>
		private double _exp;
		[ProtoMember(3, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
