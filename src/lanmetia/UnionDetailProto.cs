/*
 * Gathers a union's id, name, level, icon, recruitment and notice texts, a double experience value
 * and two member lists into one message. Scalar fields are optional and fall back to 0, 0.0 or
 * empty strings. The lists are created together with the object and filled during deserialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="UnionDetailProto")]
	public class UnionDetailProto : IExtensible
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

		private string _recruitment = "";
		[ProtoMember(5, IsRequired = false, Name="recruitment", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string recruitment
		{
			get { return _recruitment; }
			set { _recruitment = value; }
		}

		private string _notice = "";
		[ProtoMember(6, IsRequired = false, Name="notice", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string notice
		{
			get { return _notice; }
			set { _notice = value; }
		}

		/// <summary>
		/// DataFormat.Default on a double means a fixed 8-byte field, so fractional values cross
		/// the wire without rounding; 0.0 is omitted.
		/// </summary>
		private double _unionExp;
		[ProtoMember(7, IsRequired = false, Name="unionExp", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double unionExp
		{
			get { return _unionExp; }
			set { _unionExp = value; }
		}

		/// <summary>
		/// The list is readonly and has no setter: protobuf-net appends each incoming element to
		/// this instance. It is never null, and merging into an existing object adds to the
		/// elements it already holds.
		/// </summary>
		private readonly List<UnionMemberProto> _members = new List<UnionMemberProto>();
		[ProtoMember(8, Name="members", DataFormat = DataFormat.Default)]
		public List<UnionMemberProto> members
		{
			get { return _members; }
		}

		/// <summary>
		/// requestMembers uses the same element type as members but a separate tag, so each entry
		/// goes to whichever list matches the tag it was written under.
		/// </summary>
		private readonly List<UnionMemberProto> _requestMembers = new List<UnionMemberProto>();
		[ProtoMember(9, Name="requestMembers", DataFormat = DataFormat.Default)]
		public List<UnionMemberProto> requestMembers
		{
			get { return _requestMembers; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
