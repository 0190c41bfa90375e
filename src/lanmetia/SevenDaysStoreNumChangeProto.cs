/*
 * Carries a new currentNum for one store slot identified by day and itemId. It uses the same tags
 * 1 and 2 as SevenDaysStoreItemProto for those keys but tag 3 for currentNum.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SevenDaysStoreNumChangeProto")]
	public class SevenDaysStoreNumChangeProto : IExtensible
	{
		private int _day;
		[ProtoMember(1, IsRequired = false, Name="day", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _itemId;
		[ProtoMember(2, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		/// <summary>
		/// A zero count is not written, so a reader sees only an absent tag, which decodes to zero.
		/// </summary>
		private int _currentNum;
		[ProtoMember(3, IsRequired = false, Name="currentNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currentNum
		{
			get { return _currentNum; }
			set { _currentNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
