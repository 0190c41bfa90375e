/*
 * Declares protobuf-net message contracts that hold data only, with no logic of their own. The
 * library writes and reads each property by its ProtoMember field number. Nested messages and
 * getter-only lists form trees: a guild war holds two camps, and each camp holds players. A PVP
 * result holds retinues, two hero records, and rounds; each round holds actions, and each action
 * holds messages that carry raw bytes. Each class implements IExtensible, so fields that this code
 * does not know about are kept across a read and write.
 */
namespace lanmetia
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	/// <summary>
	/// A message with two repeated sub-message lists, field 1 and field 2. It has no scalar fields,
	/// so an instance with both lists empty serializes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="MissionProto")]
	public class MissionProto : IExtensible
	{
		/// <summary>
		/// The list is readonly and its property has no setter. protobuf-net therefore fills the
		/// existing list by calling Add on it. Merging data into an object that already holds items
		/// appends to the list rather than replacing it.
		/// </summary>
		private readonly List<PlanesItemProto> _needStuff = new List<PlanesItemProto>();
		private readonly List<PlanesItemProto> _commitStuff = new List<PlanesItemProto>();
		/// <summary>
		/// Holds the unknown-field storage created by Extensible. It stays null until the library
		/// asks for it with createIfMissing set to true, or until unrecognised fields arrive while
		/// reading.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// protobuf-net calls this while deserializing to park fields whose numbers this class does
		/// not declare, and again while serializing to write them back out. This lets data from a
		/// sender with a wider schema round-trip through this object unchanged. When
		/// createIfMissing is false and nothing was stored, the result is null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Each element is written as its own length-delimited record under field 1, with key byte
		/// 0x0A. Two items produce two such records, and reading them appends them in wire order.
		/// </summary>
		[ProtoMember(1, DataFormat=DataFormat.Default, Name="needStuff")]
		public List<PlanesItemProto> needStuff
		{
			get
			{
				return this._needStuff;
			}
		}
		
		[ProtoMember(2, DataFormat=DataFormat.Default, Name="commitStuff")]
		public List<PlanesItemProto> commitStuff
		{
			get
			{
				return this._commitStuff;
			}
		}
	}

	/// <summary>
	/// Pairs two camp sub-messages under fields 1 and 2. Both are marked required, so they are
	/// expected to be set before writing.
	/// </summary>
	[Serializable, ProtoContract(Name="PlanesGuildWarProto")]
	public class PlanesGuildWarProto : IExtensible
	{
		private CampInfoProto _attackerInfo;
		private CampInfoProto _defenderInfo;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Required members are written even when their contents are default. The setter replaces
		/// the reference, so any list inside the previous camp object goes with it.
		/// </summary>
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.Default, Name="attackerInfo")]
		public CampInfoProto attackerInfo
		{
			get
			{
				return this._attackerInfo;
			}
			set
			{
				this._attackerInfo = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default, Name="defenderInfo")]
		public CampInfoProto defenderInfo
		{
			get
			{
				return this._defenderInfo;
			}
			set
			{
				this._defenderInfo = value;
			}
		}
	}
	
	/// <summary>
	/// A camp record with two counters, a repeated player list, and a 64-bit value. Only field 1 is
	/// required; fields 2 and 4 are dropped from the output when they equal their declared
	/// defaults.
	/// </summary>
	[Serializable, ProtoContract(Name="CampInfoProto")]
	public class CampInfoProto : IExtensible
	{
		private int _curAttendPlayerNum;
		private int _maxAttendPlayerNum;
		private readonly List<PlayerInfoProto> _playerInfo = new List<PlayerInfoProto>();
		private long _preparedTime;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Because the member is required, a value of 0 is still written as key 0x08 followed by
		/// 0x00, which is two bytes. TwosComplement is a plain varint, so 300 costs two payload
		/// bytes (0xAC 0x02), while any negative int costs ten.
		/// </summary>
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="curAttendPlayerNum")]
		public int curAttendPlayerNum
		{
			get
			{
				return this._curAttendPlayerNum;
			}
			set
			{
				this._curAttendPlayerNum = value;
			}
		}
		
		/// <summary>
		/// This field is optional with DefaultValue(0), so a 0 is not written at all. On reading,
		/// an absent field leaves the backing field at its C# default of 0. The two match, so a
		/// round trip is lossless.
		/// </summary>
		[ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="maxAttendPlayerNum"), DefaultValue(0)]
		public int maxAttendPlayerNum
		{
			get
			{
				return this._maxAttendPlayerNum;
			}
			set
			{
				this._maxAttendPlayerNum = value;
			}
		}
		
		/// <summary>
		/// This is a getter-only repeated field, filled in place with Add. Players are kept in the
		/// order they were read.
		/// </summary>
		[ProtoMember(3, DataFormat=DataFormat.Default, Name="playerInfo")]
		public List<PlayerInfoProto> playerInfo
		{
			get
			{
				return this._playerInfo;
			}
		}
		
		/// <summary>
		/// The DefaultValue is given as 0L so it has the same type as the long property. A value of
		/// 0 is omitted on the wire and reads back as 0.
		/// </summary>
		[ProtoMember(4, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="preparedTime"), DefaultValue(0L)]
		public long preparedTime
		{
			get
			{
				return this._preparedTime;
			}
			set
			{
				this._preparedTime = value;
			}
		}
	}
	
	/// <summary>
	/// Identifies one player by a required int, with an optional string and an optional int that
	/// fall back to their defaults when absent.
	/// </summary>
	[Serializable, ProtoContract(Name="PlayerInfoProto")]
	public class PlayerInfoProto : IExtensible
	{
		/// <summary>
		/// The initializer matches the DefaultValue("") on the property. A message with no field 2
		/// therefore yields an empty string rather than null, and an empty name is not written.
		/// </summary>
		private string _playerName = string.Empty;
		private int _playerId;
		private int _reborns;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Field 1 is required and is always emitted, including when the value is 0.
		/// </summary>
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="playerId")]
		public int playerId
		{
			get
			{
				return this._playerId;
			}
			set
			{
				this._playerId = value;
			}
		}
		
		/// <summary>
		/// Strings are written as length-prefixed UTF-8. A non-empty name costs its byte length
		/// plus a key and a length prefix, while an empty name costs nothing.
		/// </summary>
		[ProtoMember(2, IsRequired=false, DataFormat=DataFormat.Default, Name="playerName"), DefaultValue("")]
		public string playerName
		{
			get
			{
				return this._playerName;
			}
			set
			{
				this._playerName = value;
			}
		}
		
		[ProtoMember(3, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="reborns"), DefaultValue(0)]
		public int reborns
		{
			get
			{
				return this._reborns;
			}
			set
			{
				this._reborns = value;
			}
		}
	}

	/// <summary>
	/// The top-level record of a PVP result. Two repeated lists are declared first, followed by a
	/// required int and two required hero sub-messages. Rounds nest actions, and actions nest
	/// messages, so the whole fight travels as one tree.
	/// </summary>
	[Serializable, ProtoContract(Name="PVPResultProto")]
	public class PVPResultProto : IExtensible
	{
		/// <summary>
		/// Both repeated lists here are readonly and filled in place. Deserializing into a reused
		/// instance would append to the items already present.
		/// </summary>
		private readonly List<PVPRetinueProto> _retinues = new List<PVPRetinueProto>();
		private readonly List<PVPRoundProto> _pvpRounds = new List<PVPRoundProto>();
		private int _winner;
		private PVPHeroProto _me;
		private PVPHeroProto _enemy;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, DataFormat=DataFormat.Default, Name="retinues")]
		public List<PVPRetinueProto> retinues
		{
			get
			{
				return this._retinues;
			}
		}
		
		[ProtoMember(2, DataFormat=DataFormat.Default, Name="pvpRounds")]
		public List<PVPRoundProto> pvpRounds
		{
			get
			{
				return this._pvpRounds;
			}
		}
		
		/// <summary>
		/// This member is required, so the value is written even when it is 0.
		/// </summary>
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="winner")]
		public int winner
		{
			get
			{
				return this._winner;
			}
			set
			{
				this._winner = value;
			}
		}
		
		/// <summary>
		/// The two hero members, fields 4 and 5, are separate objects of the same type. The setters
		/// only swap references and copy nothing.
		/// </summary>
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.Default, Name="me")]
		public PVPHeroProto me
		{
			get
			{
				return this._me;
			}
			set
			{
				this._me = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, DataFormat=DataFormat.Default, Name="enemy")]
		public PVPHeroProto enemy
		{
			get
			{
				return this._enemy;
			}
			set
			{
				this._enemy = value;
			}
		}
	}

	/// <summary>
	/// A record of eight required long values in fields 1 to 8, plus an optional name and an
	/// optional player id.
	/// </summary>
	[Serializable, ProtoContract(Name="PVPHeroProto")]
	public class PVPHeroProto : IExtensible
	{
		private long _AR;
		private long _DR;
		private long _HR;
		private long _ER;
		private long _CR;
		private long _WR;
		private long _GP;
		private long _SR;
		private string _name = string.Empty;
		private int _playerId;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Fields 1 through 8 all follow this pattern: required TwosComplement longs that are
		/// written even when 0. A negative value here takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="AR")]
		public long AR
		{
			get
			{
				return this._AR;
			}
			set
			{
				this._AR = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="DR")]
		public long DR
		{
			get
			{
				return this._DR;
			}
			set
			{
				this._DR = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="HR")]
		public long HR
		{
			get
			{
				return this._HR;
			}
			set
			{
				this._HR = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="ER")]
		public long ER
		{
			get
			{
				return this._ER;
			}
			set
			{
				this._ER = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="CR")]
		public long CR
		{
			get
			{
				return this._CR;
			}
			set
			{
				this._CR = value;
			}
		}
		
		[ProtoMember(6, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="WR")]
		public long WR
		{
			get
			{
				return this._WR;
			}
			set
			{
				this._WR = value;
			}
		}
		
		[ProtoMember(7, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="GP")]
		public long GP
		{
			get
			{
				return this._GP;
			}
			set
			{
				this._GP = value;
			}
		}
		
		[ProtoMember(8, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="SR")]
		public long SR
		{
			get
			{
				return this._SR;
			}
			set
			{
				this._SR = value;
			}
		}
		
		/// <summary>
		/// The empty-string initializer on the backing field matches this DefaultValue. An absent
		/// or empty name therefore reads back as an empty string.
		/// </summary>
		[ProtoMember(9, IsRequired=false, DataFormat=DataFormat.Default, Name="name"), DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		/// <summary>
		/// Field 10 reuses the name playerId, which PlayerInfoProto also uses. Field numbers are
		/// scoped to each message, so the two do not clash.
		/// </summary>
		[ProtoMember(10, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="playerId"), DefaultValue(0)]
		public int playerId
		{
			get
			{
				return this._playerId;
			}
			set
			{
				this._playerId = value;
			}
		}
	}

	/// <summary>
	/// A record of three required scalars, two ints and a long. All three are written even when
	/// they are 0.
	/// </summary>
	[Serializable, ProtoContract(Name="PVPRetinueProto")]
	public class PVPRetinueProto : IExtensible
	{
		private int _index;
		private int _retinueId;
		private long _maxHp;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="index")]
		public int index
		{
			get
			{
				return this._index;
			}
			set
			{
				this._index = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="retinueId")]
		public int retinueId
		{
			get
			{
				return this._retinueId;
			}
			set
			{
				this._retinueId = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="maxHp")]
		public long maxHp
		{
			get
			{
				return this._maxHp;
			}
			set
			{
				this._maxHp = value;
			}
		}
	}

	/// <summary>
	/// One round: a required int counter (field 1) and a repeated list of actions (field 2).
	/// </summary>
	[Serializable, ProtoContract(Name="PVPRoundProto")]
	public class PVPRoundProto : IExtensible
	{
		private readonly List<PVPActionProto> _pvpActions = new List<PVPActionProto>();
		private int _round;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Wire order follows field numbers, not the order of the backing fields. This member is
		/// field 1 even though its backing field is declared after the list.
		/// </summary>
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="round")]
		public int round
		{
			get
			{
				return this._round;
			}
			set
			{
				this._round = value;
			}
		}
		
		[ProtoMember(2, DataFormat=DataFormat.Default, Name="pvpActions")]
		public List<PVPActionProto> pvpActions
		{
			get
			{
				return this._pvpActions;
			}
		}
	}
	
	/// <summary>
	/// An action holds a required int (field 1) and an in-place list of message records (field 2).
	/// </summary>
	[Serializable, ProtoContract(Name="PVPActionProto")]
	public class PVPActionProto : IExtensible
	{
		private readonly List<PVPMessageProto> _pvpMessages = new List<PVPMessageProto>();
		private int _actorIndex;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="actorIndex")]
		public int actorIndex
		{
			get
			{
				return this._actorIndex;
			}
			set
			{
				this._actorIndex = value;
			}
		}
		
		[ProtoMember(2, DataFormat=DataFormat.Default, Name="pvpMessages")]
		public List<PVPMessageProto> pvpMessages
		{
			get
			{
				return this._pvpMessages;
			}
		}
	}

	/// <summary>
	/// A required int paired with an optional opaque byte payload. This class does not interpret
	/// the bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="PVPMessageProto")]
	public class PVPMessageProto : IExtensible
	{
		private int _type;
		/// <summary>
		/// There is no initializer, so the value stays null when field 2 is absent. Callers reading
		/// data must handle null as well as an empty array.
		/// </summary>
		private byte[] _data;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="type")]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		
		/// <summary>
		/// Byte arrays are written as a length-delimited field. A null value is not written, and
		/// the array reference is stored as given.
		/// </summary>
		[ProtoMember(2, IsRequired=false, DataFormat=DataFormat.Default, Name="data"), DefaultValue((string)null)]
		public byte[] data
		{
			get
			{
				return this._data;
			}
			set
			{
				this._data = value;
			}
		}
	}

	/// <summary>
	/// A required int in field 1 and an optional int in field 2 that is omitted when 0.
	/// </summary>
	[Serializable, ProtoContract(Name="StartSkillProto")]
	public class StartSkillProto : IExtensible
	{
		private int _skillId;
		private int _targetIndex;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="skillId")]
		public int skillId
		{
			get
			{
				return this._skillId;
			}
			set
			{
				this._skillId = value;
			}
		}
		
		/// <summary>
		/// Because this field is optional with a default of 0, a sender setting it to 0 and a
		/// sender leaving it unset produce identical bytes. A reader cannot tell the two apart.
		/// </summary>
		[ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="targetIndex"), DefaultValue(0)]
		public int targetIndex
		{
			get
			{
				return this._targetIndex;
			}
			set
			{
				this._targetIndex = value;
			}
		}
	}

	/// <summary>
	/// Six required fields: four ints, a long, and a bool. Every one is written on each
	/// serialization, even when its value is default.
	/// </summary>
	[Serializable, ProtoContract(Name="BeEffectProto")]
	public class BeEffectProto : IExtensible 
	{
		
		private int _targetIndex;
		private int _causeId;
		private int _type;
		private long _damage;
		private bool _die;
		private int _timing;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="targetIndex")]
		public int targetIndex
		{
			get
			{
				return this._targetIndex;
			}
			set
			{
				this._targetIndex = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="causeId")]
		public int causeId
		{
			get
			{
				return this._causeId;
			}
			set
			{
				this._causeId = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="type")]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="damage")]
		public long damage
		{
			get
			{
				return this._damage;
			}
			set
			{
				this._damage = value;
			}
		}
		
		/// <summary>
		/// A bool is encoded as a varint of 0 or 1 under key 0x28, since field 5 shifted left by 3
		/// is 40. Being required, false is still written.
		/// </summary>
		[ProtoMember(5, IsRequired=true, DataFormat=DataFormat.Default, Name="die")]
		public bool die
		{
			get
			{
				return this._die;
			}
			set
			{
				this._die = value;
			}
		}
		
		[ProtoMember(6, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="timing")]
		public int timing
		{
			get
			{
				return this._timing;
			}
			set
			{
				this._timing = value;
			}
		}
	}

	/// <summary>
	/// Five required int fields, each always emitted as a plain varint.
	/// </summary>
	[Serializable, ProtoContract(Name="BuffChangeProto")]
	public class BuffChangeProto : IExtensible
	{
		
		private int _buffId;
		private int _targetIndex;
		private int _type;
		private int _level;
		private int _leftRound;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="buffId")]
		public int buffId
		{
			get
			{
				return this._buffId;
			}
			set
			{
				this._buffId = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="targetIndex")]
		public int targetIndex
		{
			get
			{
				return this._targetIndex;
			}
			set
			{
				this._targetIndex = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="type")]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="level")]
		public int level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="leftRound")]
		public int leftRound
		{
			get
			{
				return this._leftRound;
			}
			set
			{
				this._leftRound = value;
			}
		}
	}

	/// <summary>
	/// Holds a single repeated list of sub-messages under field 1. An empty list serializes to zero
	/// bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="PeakProto")]
	public class PeakProto : IExtensible
	{
		private readonly List<IntIntProto> _formation = new List<IntIntProto>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, DataFormat=DataFormat.Default, Name="formation")]
		public List<IntIntProto> formation
		{
			get
			{
				return this._formation;
			}
		}
	}

	/// <summary>
	/// A required int result plus a repeated list. The list is declared first in the class but
	/// written second, because its field number is 2.
	/// </summary>
	[Serializable, ProtoContract(Name="OneKeyItemsChangeProto")]
	public class OneKeyItemsChangeProto : IExtensible
	{
		private readonly List<IntIntProto> _idNum = new List<IntIntProto>();
		private int _result;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Required, so a result of 0 still appears on the wire as the two bytes 0x08 0x00.
		/// </summary>
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="result")]
		public int result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		
		[ProtoMember(2, DataFormat=DataFormat.Default, Name="idNum")]
		public List<IntIntProto> idNum
		{
			get
			{
				return this._idNum;
			}
		}
	}

	/// <summary>
	/// Has the same shape as OneKeyItemsChangeProto: a required int in field 1 and a repeated list,
	/// here of BaseItemProto, in field 2.
	/// </summary>
	[Serializable, ProtoContract(Name="OneKeyOpenMaisProto")]
	public class OneKeyOpenMaisProto : IExtensible
	{
		private readonly List<BaseItemProto> _rewards = new List<BaseItemProto>();
		private int _result;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="result")]
		public int result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		
		[ProtoMember(2, DataFormat=DataFormat.Default, Name="rewards")]
		public List<BaseItemProto> rewards
		{
			get
			{
				return this._rewards;
			}
		}
	}

	/// <summary>
	/// An item record with a required type and num. The optional id and dNum are skipped when they
	/// are 0.
	/// </summary>
	[Serializable, ProtoContract(Name="BaseItemProto")]
	public class BaseItemProto : IExtensible
	{
		
		private int _type;
		private int _id;
		private int _num;
		private double _dNum;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="type")]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		
		/// <summary>
		/// This field is optional with a default of 0. A record whose id is 0 therefore carries
		/// only fields 1 and 3 on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="id"), DefaultValue(0)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="num")]
		public int num
		{
			get
			{
				return this._num;
			}
			set
			{
				this._num = value;
			}
		}
		
		/// <summary>
		/// A value of 0.0 equals the declared default and is not written. Absent data leaves the
		/// backing field at 0.0.
		/// </summary>
		[ProtoMember(4, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="dNum"), DefaultValue(0.0)]
		public double dNum
		{
			get
			{
				return this._dNum;
			}
			set
			{
				this._dNum = value;
			}
		}
	}

	/// <summary>
	/// A request record with one required int. The two optional ints are omitted when 0 and read
	/// back as 0 when absent.
	/// </summary>
	[Serializable, ProtoContract(Name="SoulConvertRequestProto")]
	public class SoulConvertRequestProto : IExtensible
	{
		private int _sourceSoulId;
		private int _targetSoulId;
		private int _convertNum;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="sourceSoulId")]
		public int sourceSoulId
		{
			get
			{
				return this._sourceSoulId;
			}
			set
			{
				this._sourceSoulId = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="targetSoulId"), DefaultValue(0)]
		public int targetSoulId
		{
			get
			{
				return this._targetSoulId;
			}
			set
			{
				this._targetSoulId = value;
			}
		}
		
		[ProtoMember(3, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="convertNum"), DefaultValue(0)]
		public int convertNum
		{
			get
			{
				return this._convertNum;
			}
			set
			{
				this._convertNum = value;
			}
		}
	}

	/// <summary>
	/// A response record whose only required field is result, in field 1. Fields 2 to 6 are written
	/// only when non-zero, so a response with only a result set and everything else 0 is just two
	/// bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="SoulConvertResponseProto")]
	public class SoulConvertResponseProto : IExtensible
	{
		private int _result;
		private int _sourceSoulId;
		/// <summary>
		/// Every optional field in this class defaults to 0. Reading an absent field and reading an
		/// explicit 0 give the same value.
		/// </summary>
		private int _sourceFregmentNum;
		private int _targetSoulId;
		private int _targetFregmentNum;
		private int _convertNum;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="result")]
		public int result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="sourceSoulId"), DefaultValue(0)]
		public int sourceSoulId
		{
			get
			{
				return this._sourceSoulId;
			}
			set
			{
				this._sourceSoulId = value;
			}
		}

		[ProtoMember(3, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="sourceFregmentNum"), DefaultValue(0)]
		public int sourceFregmentNum
		{
			get
			{
				return this._sourceFregmentNum;
			}
			set
			{
				this._sourceFregmentNum = value;
			}
		}
		
		[ProtoMember(4, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="targetSoulId"), DefaultValue(0)]
		public int targetSoulId
		{
			get
			{
				return this._targetSoulId;
			}
			set
			{
				this._targetSoulId = value;
			}
		}
		
		[ProtoMember(5, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="targetFregmentNum"), DefaultValue(0)]
		public int targetFregmentNum
		{
			get
			{
				return this._targetFregmentNum;
			}
			set
			{
				this._targetFregmentNum = value;
			}
		}
		
		[ProtoMember(6, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="convertNum"), DefaultValue(0)]
		public int convertNum
		{
			get
			{
				return this._convertNum;
			}
			set
			{
				this._convertNum = value;
			}
		}
	}
}
