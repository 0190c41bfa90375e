/*
 * Records an opened normal stage: the rank, the big and small stage ids, a process value and a
 * bossFighted counter. NormalStageProto carries it as openedStageDetail.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="NormalStageOpenProto")]
	public class NormalStageOpenProto : IExtensible
	{
		private int _rankId;
		[ProtoMember(1, IsRequired = false, Name="rankId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		/// <summary>
		/// bigStageId and smallStageId are independent ints; nothing here checks that the pair
		/// names a real stage.
		/// </summary>
		private int _bigStageId;
		[ProtoMember(2, IsRequired = false, Name="bigStageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bigStageId
		{
			get { return _bigStageId; }
			set { _bigStageId = value; }
		}

		private int _smallStageId;
		[ProtoMember(3, IsRequired = false, Name="smallStageId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int smallStageId
		{
			get { return _smallStageId; }
			set { _smallStageId = value; }
		}

		/// <summary>
		/// Unlike NormalStageDetailProto.process, this process is a double, written as a fixed
		/// 8-byte value.
		/// </summary>
		private double _process;
		[ProtoMember(4, IsRequired = false, Name="process", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double process
		{
			get { return _process; }
			set { _process = value; }
		}

		/// <summary>
		/// bossFighted is an int, not a bool; the class imposes no 0-or-1 range, so any integer
		/// round-trips.
		/// </summary>
		private int _bossFighted;
		[ProtoMember(5, IsRequired = false, Name="bossFighted", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bossFighted
		{
			get { return _bossFighted; }
			set { _bossFighted = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
