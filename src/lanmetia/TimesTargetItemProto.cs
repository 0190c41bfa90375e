/*
 * One goal inside a Times target list: an id, description and type, a maximum and current progress
 * as doubles, achieved and gotten flags, a peak name and id, and an optional RewardProto. All ten
 * fields are optional, with zero, false, empty or null defaults that are not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TimesTargetItemProto")]
	public class TimesTargetItemProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _description = "";
		[ProtoMember(2, IsRequired = false, Name="description", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string description
		{
			get { return _description; }
			set { _description = value; }
		}

		private int _type;
		[ProtoMember(3, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private double _maxNum;
		/// <summary>
		/// maxNum and currentNum are doubles and nothing here compares them, so achieved is a
		/// separate flag and is not derived from currentNum reaching maxNum.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="maxNum", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		private double _currentNum;
		[ProtoMember(5, IsRequired = false, Name="currentNum", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double currentNum
		{
			get { return _currentNum; }
			set { _currentNum = value; }
		}

		private bool _achieved;
		[ProtoMember(6, IsRequired = false, Name="achieved", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool achieved
		{
			get { return _achieved; }
			set { _achieved = value; }
		}

		private bool _gotten;
		/// <summary>
		/// achieved and gotten are independent booleans; only true values are written, each as its
		/// tag plus one byte.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name="gotten", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool gotten
		{
			get { return _gotten; }
			set { _gotten = value; }
		}

		private string _peakName = "";
		[ProtoMember(8, IsRequired = false, Name="peakName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string peakName
		{
			get { return _peakName; }
			set { _peakName = value; }
		}

		private RewardProto _rewardItem;
		/// <summary>
		/// Nested reward sub-message; null means tag 9 is absent from the wire.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name="rewardItem", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public RewardProto rewardItem
		{
			get { return _rewardItem; }
			set { _rewardItem = value; }
		}

		private int _peakId;
		/// <summary>
		/// peakId at tag 10 and peakName at tag 8 are separate fields, and no link between the name
		/// and the id is enforced here.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name="peakId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int peakId
		{
			get { return _peakId; }
			set { _peakId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
