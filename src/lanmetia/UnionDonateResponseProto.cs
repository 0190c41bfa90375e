/*
 * Returns the outcome of a donation under tags 1 to 8. It holds a required result, an optional
 * process value, reachedRewards and gottenRewards integer lists, a gottenProcess int, a gottenExp
 * double, an isCritical flag and a unionGold count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionDonateResponseProto")]
	public class UnionDonateResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _process;
		[ProtoMember(2, IsRequired = false, Name="process", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int process
		{
			get { return _process; }
			set { _process = value; }
		}

		/// <summary>
		/// Both lists are readonly and always allocated, and elements are appended one by one while
		/// reading, each carrying its own tag.
		/// </summary>
		private readonly List<int> _reachedRewards = new List<int>();
		[ProtoMember(3, Name="reachedRewards", DataFormat = DataFormat.TwosComplement)]
		public List<int> reachedRewards
		{
			get { return _reachedRewards; }
		}

		private readonly List<int> _gottenRewards = new List<int>();
		[ProtoMember(4, Name="gottenRewards", DataFormat = DataFormat.TwosComplement)]
		public List<int> gottenRewards
		{
			get { return _gottenRewards; }
		}

		/// <summary>
		/// gottenProcess comes after the lists at tag 5; tag numbers, not declaration order, decide
		/// where each value is read from.
		/// </summary>
		private int _gottenProcess;
		[ProtoMember(5, IsRequired = false, Name="gottenProcess", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gottenProcess
		{
			get { return _gottenProcess; }
			set { _gottenProcess = value; }
		}

		/// <summary>
		/// gottenExp is a fixed 64-bit double, omitted when 0.0.
		/// </summary>
		private double _gottenExp;
		[ProtoMember(6, IsRequired = false, Name="gottenExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double gottenExp
		{
			get { return _gottenExp; }
			set { _gottenExp = value; }
		}

		/// <summary>
		/// isCritical is written only when true.
		/// </summary>
		private bool _isCritical;
		[ProtoMember(7, IsRequired = false, Name="isCritical", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isCritical
		{
			get { return _isCritical; }
			set { _isCritical = value; }
		}

		/// <summary>
		/// unionGold is an int varint here, the same type as unionGold in UnionInfoProto.
		/// </summary>
		private int _unionGold;
		[ProtoMember(8, IsRequired = false, Name="unionGold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int unionGold
		{
			get { return _unionGold; }
			set { _unionGold = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
