/*
 * Answers a mystery-cave action with a required result, two flags and an amount for the change, an
 * upgraded tool type, and an optional MysteryCaveProto snapshot. The snapshot is a nested message,
 * so its own field rules apply inside it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MysteryCaveResponseProto")]
	public class MysteryCaveResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Both flags default to false and are skipped when false, so a reader cannot tell false
		/// from absent.
		/// </summary>
		private bool _isIncrease;
		[ProtoMember(2, IsRequired = false, Name="isIncrease", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isIncrease
		{
			get { return _isIncrease; }
			set { _isIncrease = value; }
		}

		private bool _isCritical;
		[ProtoMember(3, IsRequired = false, Name="isCritical", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isCritical
		{
			get { return _isCritical; }
			set { _isCritical = value; }
		}

		private double _increaseValue;
		[ProtoMember(4, IsRequired = false, Name="increaseValue", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double increaseValue
		{
			get { return _increaseValue; }
			set { _increaseValue = value; }
		}

		private int _upgradeToolType;
		[ProtoMember(5, IsRequired = false, Name="upgradeToolType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int upgradeToolType
		{
			get { return _upgradeToolType; }
			set { _upgradeToolType = value; }
		}

		/// <summary>
		/// Null by default and written only when set; after reading a reply that omits tag 6 this
		/// stays null, so callers must check it before use.
		/// </summary>
		private MysteryCaveProto _mysteryCaveInfo;
		[ProtoMember(6, IsRequired = false, Name="mysteryCaveInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MysteryCaveProto mysteryCaveInfo
		{
			get { return _mysteryCaveInfo; }
			set { _mysteryCaveInfo = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
