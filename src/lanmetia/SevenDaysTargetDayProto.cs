/*
 * Carries three integer day values as a protobuf-net message, with day required and the other two
 * optional. Each property only wraps its backing field, so the serializer reads and writes the
 * fields through the properties.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="SevenDaysTargetDayProto")]
	public class SevenDaysTargetDayProto : IExtensible
	{
		private int _day;
		/// <summary>
		/// Required field 1, so day is written even when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="day", DataFormat = DataFormat.TwosComplement)]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _finishDay;
		/// <summary>
		/// With a DefaultValue of 0, a finishDay of 0 is left out of the output, and a missing
		/// field reads back as 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="finishDay", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int finishDay
		{
			get { return _finishDay; }
			set { _finishDay = value; }
		}

		private int _rewardDay;
		[ProtoMember(3, IsRequired = false, Name="rewardDay", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rewardDay
		{
			get { return _rewardDay; }
			set { _rewardDay = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
