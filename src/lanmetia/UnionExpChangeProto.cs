/*
 * Carries a level integer together with exp and increaseExp doubles, all optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionExpChangeProto")]
	public class UnionExpChangeProto : IExtensible
	{
		private int _level;
		[ProtoMember(1, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private double _exp;
		/// <summary>
		/// Both doubles use the fixed 8-byte encoding and default to 0.0. The class does not relate
		/// exp to increaseExp; it only stores the values it was given or read.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="exp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private double _increaseExp;
		[ProtoMember(3, IsRequired = false, Name="increaseExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double increaseExp
		{
			get { return _increaseExp; }
			set { _increaseExp = value; }
		}

		/// <summary>
		/// Keeps unknown tags for round-tripping.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
