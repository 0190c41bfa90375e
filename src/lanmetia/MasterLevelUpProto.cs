/*
 * Reports a level-up: a flag, the old and new level, and the old, new and gained experience. The
 * levels are varints; the three experience values are doubles, written as fixed 8-byte fields
 * under DataFormat.Default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="MasterLevelUpProto")]
	public class MasterLevelUpProto : IExtensible
	{
		private bool _isLevelUp;
		/// <summary>
		/// False is the default and is not written, so an absent field reads back as false.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="isLevelUp", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isLevelUp
		{
			get { return _isLevelUp; }
			set { _isLevelUp = value; }
		}

		private int _oldLevel;
		[ProtoMember(2, IsRequired = false, Name="oldLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int oldLevel
		{
			get { return _oldLevel; }
			set { _oldLevel = value; }
		}

		private int _newLevel;
		[ProtoMember(3, IsRequired = false, Name="newLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int newLevel
		{
			get { return _newLevel; }
			set { _newLevel = value; }
		}

		/// <summary>
		/// The class does not check how oldExp, newExp and increaseExp relate; each is set and read
		/// on its own.
		/// </summary>
		private double _oldExp;
		[ProtoMember(4, IsRequired = false, Name="oldExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double oldExp
		{
			get { return _oldExp; }
			set { _oldExp = value; }
		}

		private double _newExp;
		[ProtoMember(5, IsRequired = false, Name="newExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double newExp
		{
			get { return _newExp; }
			set { _newExp = value; }
		}

		private double _increaseExp;
		[ProtoMember(6, IsRequired = false, Name="increaseExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double increaseExp
		{
			get { return _increaseExp; }
			set { _increaseExp = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
