/*
 * Carries new values for one card instance through protobuf-net: an instanceID and five ints
 * ending in Train, all optional varints under tags 1 to 6. A Train value of zero is not written
 * and reads back as zero, so a receiver cannot tell a zero from a field left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="CardStrengthenResultProto")]
	public class CardStrengthenResultProto : IExtensible
	{
		/// <summary>
		/// Tag 1 is named instanceID here, while CardProto uses instId and CardAwakeResultProto
		/// uses cardInstanceID; only the tag numbers matter on the wire.
		/// </summary>
		private int _instanceID;
		[ProtoMember(1, IsRequired = false, Name="instanceID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int instanceID
		{
			get { return _instanceID; }
			set { _instanceID = value; }
		}

		private int _HPTrain;
		[ProtoMember(2, IsRequired = false, Name="HPTrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int HPTrain
		{
			get { return _HPTrain; }
			set { _HPTrain = value; }
		}

		private int _ATKTrain;
		[ProtoMember(3, IsRequired = false, Name="ATKTrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ATKTrain
		{
			get { return _ATKTrain; }
			set { _ATKTrain = value; }
		}

		private int _DEFTrain;
		[ProtoMember(4, IsRequired = false, Name="DEFTrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int DEFTrain
		{
			get { return _DEFTrain; }
			set { _DEFTrain = value; }
		}

		private int _MIGTrain;
		[ProtoMember(5, IsRequired = false, Name="MIGTrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int MIGTrain
		{
			get { return _MIGTrain; }
			set { _MIGTrain = value; }
		}

		/// <summary>
		/// Tag 6 is the highest in use, so any added field needs a new, unused tag.
		/// </summary>
		private int _AGITrain;
		[ProtoMember(6, IsRequired = false, Name="AGITrain", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int AGITrain
		{
			get { return _AGITrain; }
			set { _AGITrain = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
