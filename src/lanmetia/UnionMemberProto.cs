/*
 * Describes one union member: id, type, name, lv, reborns, icon, an isMale flag and two long
 * values, lastOnlineTime and lastDonateTime. It is nested in UnionApplyRequestProto and in both
 * member lists of UnionDetailProto, so any tag change here affects all of them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionMemberProto")]
	public class UnionMemberProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _type;
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// lastOnlineTime and lastDonateTime are longs encoded as varints, so they keep the full
		/// 64-bit range; 0 is the default and is omitted.
		/// </summary>
		private long _lastOnlineTime;
		[ProtoMember(3, IsRequired = false, Name="lastOnlineTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastOnlineTime
		{
			get { return _lastOnlineTime; }
			set { _lastOnlineTime = value; }
		}

		/// <summary>
		/// name defaults to an empty string and is left off the wire when it equals that default.
		/// </summary>
		private string _name = "";
		[ProtoMember(4, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _lv;
		[ProtoMember(5, IsRequired = false, Name="lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}

		private int _reborns;
		[ProtoMember(6, IsRequired = false, Name="reborns", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reborns
		{
			get { return _reborns; }
			set { _reborns = value; }
		}

		private int _icon;
		[ProtoMember(7, IsRequired = false, Name="icon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}

		/// <summary>
		/// isMale defaults to false, so only true is written and a missing tag reads as false.
		/// </summary>
		private bool _isMale;
		[ProtoMember(8, IsRequired = false, Name="isMale", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isMale
		{
			get { return _isMale; }
			set { _isMale = value; }
		}

		private long _lastDonateTime;
		[ProtoMember(9, IsRequired = false, Name="lastDonateTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long lastDonateTime
		{
			get { return _lastDonateTime; }
			set { _lastDonateTime = value; }
		}

		/// <summary>
		/// Holds undeclared tags so they survive a read followed by a write.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
