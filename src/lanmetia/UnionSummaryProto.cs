/*
 * Summarises one union under tags 1 to 8: id, name, level, icon, a recruit text, a double
 * experience value, a num integer and a guildMasterName string. It shares tags 1 to 5 with
 * UnionDetailProto, but from tag 6 on the tags hold different types, so the two are not
 * interchangeable on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionSummaryProto")]
	public class UnionSummaryProto : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _unionName = "";
		[ProtoMember(2, IsRequired = false, Name="unionName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string unionName
		{
			get { return _unionName; }
			set { _unionName = value; }
		}

		private int _unionLevel;
		[ProtoMember(3, IsRequired = false, Name="unionLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int unionLevel
		{
			get { return _unionLevel; }
			set { _unionLevel = value; }
		}

		private int _unionIcon;
		[ProtoMember(4, IsRequired = false, Name="unionIcon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int unionIcon
		{
			get { return _unionIcon; }
			set { _unionIcon = value; }
		}

		private string _recruit = "";
		[ProtoMember(5, IsRequired = false, Name="recruit", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string recruit
		{
			get { return _recruit; }
			set { _recruit = value; }
		}

		/// <summary>
		/// unionExp is a fixed 8-byte double here, at tag 6 rather than tag 7 as in
		/// UnionDetailProto.
		/// </summary>
		private double _unionExp;
		[ProtoMember(6, IsRequired = false, Name="unionExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double unionExp
		{
			get { return _unionExp; }
			set { _unionExp = value; }
		}

		/// <summary>
		/// num is an int varint, omitted at 0.
		/// </summary>
		private int _num;
		[ProtoMember(7, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// guildMasterName starts empty and is written only when set to something else.
		/// </summary>
		private string _guildMasterName = "";
		[ProtoMember(8, IsRequired = false, Name="guildMasterName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string guildMasterName
		{
			get { return _guildMasterName; }
			set { _guildMasterName = value; }
		}

		/// <summary>
		/// Extension storage for undeclared tags, created on request.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
