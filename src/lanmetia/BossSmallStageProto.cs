/*
 * Tracks one small stage as a protobuf-net message of four optional ints: stageID, star, times and
 * buyTimes. Each is omitted at zero, so a stage with no progress serializes to just its stageID,
 * or to nothing if that is 0 too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	/// <summary>
	/// One small stage: best stars, boss fights and bought fights today.
	/// </summary>
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="BossSmallStageProto")]
	public class BossSmallStageProto : IExtensible
	{
		private int _stageID;
		[ProtoMember(1, IsRequired = false, Name="stageID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stageID
		{
			get { return _stageID; }
			set { _stageID = value; }
		}

		private int _star;
		[ProtoMember(2, IsRequired = false, Name="star", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}

		private int _times;
		[ProtoMember(3, IsRequired = false, Name="times", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		private int _buyTimes;
		[ProtoMember(4, IsRequired = false, Name="buyTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buyTimes
		{
			get { return _buyTimes; }
			set { _buyTimes = value; }
		}

		/// <summary>
		/// Created lazily by GetExtensionObject when createIfMissing is true; it keeps fields from
		/// tags this class does not declare so they are written back out.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
