/*
 * Describes one Times entry: an id, display strings for name, tab and description, a count named
 * leftDay and three double rates. Every field is optional: strings start empty and numbers at
 * zero, and each field is left off the wire while it holds that default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TimesInfoProto")]
	public class TimesInfoProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _tab = "";
		[ProtoMember(3, IsRequired = false, Name="tab", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tab
		{
			get { return _tab; }
			set { _tab = value; }
		}

		private string _desc = "";
		[ProtoMember(4, IsRequired = false, Name="desc", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _leftDay;
		/// <summary>
		/// A plain int count; nothing here decrements it, so it holds whatever value it had when
		/// the message was built.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="leftDay", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int leftDay
		{
			get { return _leftDay; }
			set { _leftDay = value; }
		}

		private double _rate1;
		/// <summary>
		/// rate1 to rate3 are separate fixed 8-byte doubles under tags 6 to 8; this is not a
		/// repeated field, so a fourth rate would need a new tag.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="rate1", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double rate1
		{
			get { return _rate1; }
			set { _rate1 = value; }
		}

		private double _rate2;
		[ProtoMember(7, IsRequired = false, Name="rate2", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double rate2
		{
			get { return _rate2; }
			set { _rate2 = value; }
		}

		private double _rate3;
		[ProtoMember(8, IsRequired = false, Name="rate3", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double rate3
		{
			get { return _rate3; }
			set { _rate3 = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
