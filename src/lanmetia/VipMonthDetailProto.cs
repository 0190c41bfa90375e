/*
 * Holds one entry with a required id, two 64-bit values (vipLastDate and lastRewardDate) and a
 * getFirst flag. VipMonthProto gathers these entries in its detail list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="VipMonthDetailProto")]
	public class VipMonthDetailProto : IExtensible
	{
		private int _id;
		/// <summary>
		/// The id is required, so it is always written, even when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private long _vipLastDate;
		/// <summary>
		/// This long is sent as a varint and left out when it is 0, so an unset value and 0 decode
		/// the same way.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="vipLastDate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long vipLastDate
		{
			get { return _vipLastDate; }
			set { _vipLastDate = value; }
		}

		private long _lastRewardDate;
		[ProtoMember(3, IsRequired = false, Name="lastRewardDate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastRewardDate
		{
			get { return _lastRewardDate; }
			set { _lastRewardDate = value; }
		}

		private bool _getFirst;
		/// <summary>
		/// A getFirst value of false is never written.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="getFirst", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool getFirst
		{
			get { return _getFirst; }
			set { _getFirst = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
