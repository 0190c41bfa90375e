/*
 * Captures mystery-cave state: advance experience, current level, remaining day and turn counts, a
 * countdown, and lists of ToolProto and ItemProto. MysteryCaveResponseProto embeds it as
 * mysteryCaveInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MysteryCaveProto")]
	public class MysteryCaveProto : IExtensible
	{
		/// <summary>
		/// A double under DataFormat.Default, so it is written as a fixed 8-byte value; zero is
		/// skipped as the default.
		/// </summary>
		private double _advanceExp;
		[ProtoMember(1, IsRequired = false, Name="advanceExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double advanceExp
		{
			get { return _advanceExp; }
			set { _advanceExp = value; }
		}

		private int _curLevel;
		[ProtoMember(2, IsRequired = false, Name="curLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curLevel
		{
			get { return _curLevel; }
			set { _curLevel = value; }
		}

		private int _dayRemain;
		[ProtoMember(3, IsRequired = false, Name="dayRemain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dayRemain
		{
			get { return _dayRemain; }
			set { _dayRemain = value; }
		}

		private int _turnRemain;
		[ProtoMember(4, IsRequired = false, Name="turnRemain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int turnRemain
		{
			get { return _turnRemain; }
			set { _turnRemain = value; }
		}

		/// <summary>
		/// Long varint; a zero value and an absent field read back the same.
		/// </summary>
		private long _countDown;
		[ProtoMember(5, IsRequired = false, Name="countDown", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long countDown
		{
			get { return _countDown; }
			set { _countDown = value; }
		}

		/// <summary>
		/// Both lists are readonly and getter-only; protobuf-net adds decoded ToolProto and
		/// ItemProto entries to them, keeping tools under tag 6 and items under tag 7.
		/// </summary>
		private readonly List<ToolProto> _tools = new List<ToolProto>();
		[ProtoMember(6, Name="tools", DataFormat = DataFormat.Default)]
		public List<ToolProto> tools
		{
			get { return _tools; }
		}

		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(7, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
