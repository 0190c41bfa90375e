/*
 * Protobuf-net message for one entry of PlanesVoteProto.planes: integer and string fields 1 to 8,
 * all optional, plus a repeated ItemProto list in field 9. Scalars equal to their defaults are not
 * written, and unknown fields are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="PlaneVoteInfoProto")]
	public class PlaneVoteInfoProto : IExtensible
	{
		/// <summary>
		/// Optional with default 0, so a planeId of 0 produces no bytes and a missing field reads
		/// back as 0.
		/// </summary>
		private int _planeId;
		[ProtoMember(1, IsRequired = false, Name="planeId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int planeId
		{
			get { return _planeId; }
			set { _planeId = value; }
		}

		private string _planeName = "";
		[ProtoMember(2, IsRequired = false, Name="planeName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string planeName
		{
			get { return _planeName; }
			set { _planeName = value; }
		}

		private int _planeType;
		[ProtoMember(3, IsRequired = false, Name="planeType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int planeType
		{
			get { return _planeType; }
			set { _planeType = value; }
		}

		private int _votes;
		[ProtoMember(4, IsRequired = false, Name="votes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int votes
		{
			get { return _votes; }
			set { _votes = value; }
		}

		private bool _guildTarget;
		[ProtoMember(5, IsRequired = false, Name="guildTarget", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool guildTarget
		{
			get { return _guildTarget; }
			set { _guildTarget = value; }
		}

		/// <summary>
		/// Only the number 6 goes on the wire; the Name text is not encoded, so renaming the
		/// property does not change the binary format.
		/// </summary>
		private int _planesSqure;
		[ProtoMember(6, IsRequired = false, Name="planesSqure", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int planesSqure
		{
			get { return _planesSqure; }
			set { _planesSqure = value; }
		}

		private int _guardEnemy;
		[ProtoMember(7, IsRequired = false, Name="guardEnemy", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int guardEnemy
		{
			get { return _guardEnemy; }
			set { _guardEnemy = value; }
		}

		private string _mainEnemy = "";
		[ProtoMember(8, IsRequired = false, Name="mainEnemy", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string mainEnemy
		{
			get { return _mainEnemy; }
			set { _mainEnemy = value; }
		}

		/// <summary>
		/// Get-only list; merging into an existing instance appends the decoded items rather than
		/// replacing the earlier ones.
		/// </summary>
		private readonly List<ItemProto> _items = new List<ItemProto>();
		[ProtoMember(9, Name="items", DataFormat = DataFormat.Default)]
		public List<ItemProto> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
