/*
 * Carries a required result code, an optional id and six optional ints, runeHole0 to runeHole5, in
 * protobuf fields 3 to 8.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RetinueInlayOneKeyResponseProto")]
	public class RetinueInlayOneKeyResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private int _id;
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// The six holes are separate members, not a repeated field, so the count is fixed at six.
		/// Hole index n maps to field number n + 3; for example runeHole4 is field 7.
		/// </summary>
		private int _runeHole0;
		[ProtoMember(3, IsRequired = false, Name="runeHole0", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int runeHole0
		{
			get { return _runeHole0; }
			set { _runeHole0 = value; }
		}

		private int _runeHole1;
		[ProtoMember(4, IsRequired = false, Name="runeHole1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int runeHole1
		{
			get { return _runeHole1; }
			set { _runeHole1 = value; }
		}

		private int _runeHole2;
		[ProtoMember(5, IsRequired = false, Name="runeHole2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int runeHole2
		{
			get { return _runeHole2; }
			set { _runeHole2 = value; }
		}

		/// <summary>
		/// A hole holding 0 is not written. If every hole is 0, the reply carries only field 1,
		/// plus field 2 when id is non-zero.
		/// </summary>
		private int _runeHole3;
		[ProtoMember(6, IsRequired = false, Name="runeHole3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int runeHole3
		{
			get { return _runeHole3; }
			set { _runeHole3 = value; }
		}

		private int _runeHole4;
		[ProtoMember(7, IsRequired = false, Name="runeHole4", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int runeHole4
		{
			get { return _runeHole4; }
			set { _runeHole4 = value; }
		}

		private int _runeHole5;
		[ProtoMember(8, IsRequired = false, Name="runeHole5", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int runeHole5
		{
			get { return _runeHole5; }
			set { _runeHole5 = value; }
		}

		/// <summary>
		/// Keeps any field numbers this class lacks, such as numbers above 8, so they are sent
		/// again when the message is re-encoded.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
