/*
 * Groups four optional nested BriefPlayersProto messages (friends, beFriendRequests, comrades,
 * beComradeRequests) with two optional integer counters, in protobuf fields 1 to 6. Fields not
 * declared here are held in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="RelationProto")]
	public class RelationProto : IExtensible
	{
		/// <summary>
		/// Each nested message defaults to null and is written only when assigned. A reader gets
		/// null, not an empty BriefPlayersProto, for any list the sender left out.
		/// </summary>
		private BriefPlayersProto _friends;
		[ProtoMember(1, IsRequired = false, Name="friends", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BriefPlayersProto friends
		{
			get { return _friends; }
			set { _friends = value; }
		}

		private BriefPlayersProto _beFriendRequests;
		[ProtoMember(2, IsRequired = false, Name="beFriendRequests", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BriefPlayersProto beFriendRequests
		{
			get { return _beFriendRequests; }
			set { _beFriendRequests = value; }
		}

		private BriefPlayersProto _comrades;
		[ProtoMember(3, IsRequired = false, Name="comrades", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BriefPlayersProto comrades
		{
			get { return _comrades; }
			set { _comrades = value; }
		}

		private BriefPlayersProto _beComradeRequests;
		[ProtoMember(4, IsRequired = false, Name="beComradeRequests", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BriefPlayersProto beComradeRequests
		{
			get { return _beComradeRequests; }
			set { _beComradeRequests = value; }
		}

		/// <summary>
		/// Both counters are omitted when 0, so a received 0 cannot be told apart from a counter
		/// the sender never set.
		/// </summary>
		private int _removeComradeNumLeft;
		[ProtoMember(5, IsRequired = false, Name="removeComradeNumLeft", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int removeComradeNumLeft
		{
			get { return _removeComradeNumLeft; }
			set { _removeComradeNumLeft = value; }
		}

		private int _friendNumLimit;
		[ProtoMember(6, IsRequired = false, Name="friendNumLimit", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int friendNumLimit
		{
			get { return _friendNumLimit; }
			set { _friendNumLimit = value; }
		}

		/// <summary>
		/// Holds fields this class does not declare. Extensible.GetExtensionObject creates it
		/// lazily, and only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
