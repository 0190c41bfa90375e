/*
 * Describes one godhood entry: its index and ID, a quality, HP, ATK and recover values, and two
 * flags, set and enabled. It is the element of GodhoodsProto's list and the godHoodInfo payload of
 * the refresh, confirm and set responses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="GodhoodProto")]
	public class GodhoodProto : IExtensible
	{
		private int _index;
		/// <summary>
		/// Index is optional like the rest, so an entry at index 0 sends no tag 1 and relies on the
		/// reader's default of 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private int _id;
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _quality;
		[ProtoMember(3, IsRequired = false, Name="quality", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		private int _HP;
		[ProtoMember(4, IsRequired = false, Name="HP", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int HP
		{
			get { return _HP; }
			set { _HP = value; }
		}

		private int _ATK;
		[ProtoMember(5, IsRequired = false, Name="ATK", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ATK
		{
			get { return _ATK; }
			set { _ATK = value; }
		}

		private int _recover;
		[ProtoMember(6, IsRequired = false, Name="recover", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int recover
		{
			get { return _recover; }
			set { _recover = value; }
		}

		/// <summary>
		/// The property name set is legal C# because set is a contextual keyword; inside the
		/// accessor, value still refers to the incoming bool.
		/// </summary>
		private bool _set;
		[ProtoMember(7, IsRequired = false, Name="set", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool set
		{
			get { return _set; }
			set { _set = value; }
		}

		private bool _enabled;
		/// <summary>
		/// Both flags default to false; an entry with set and enabled both false carries only its
		/// non-zero int fields.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name="enabled", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
