/*
 * Declares protobuf-net message contracts for vote listings, map lands, a PVE fight view, treasure
 * containers and transfer points. Each class only holds data: its properties map to numbered
 * protobuf fields through ProtoMember, and those numbers, not the property names, make up the wire
 * format. Messages nest: a ServerPlanesVoteProto holds ServerPlanesVoteInfoProto entries that wrap
 * a PlanesVoteInfoProto and its PlanesItemProto list. A PlanesMapsProto holds maps of LandProto,
 * each land carries up to seven optional sub-messages, and the fight and sight messages reuse
 * LandProto. Repeated fields are get-only lists that the serializer fills, and every class keeps
 * unrecognised fields in a lazily created extension object, so they survive a read-and-write round
 * trip.
 */
using System.Collections.Generic;
namespace lanmetia
{
    /// <summary>
    /// Describes one entry in a vote listing. The Name in ProtoContract is the message name used
    /// when a .proto schema is generated from these classes; encoded bytes carry only field
    /// numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlanesVoteInfoProto")]
    public class PlanesVoteInfoProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing field for field number 1, which is marked required. Unlike the optional fields
        /// below, protobuf-net writes it even when it holds 0, so a reader can tell that the
        /// identifier was sent.
        /// </summary>
        private int _planesId;
        /// <summary>
        /// TwosComplement stores the int as a plain varint, not as ZigZag. Small positive ids take
        /// one or two bytes, while any negative value expands to ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"planesId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int planesId
        {
            get { return _planesId; }
            set { _planesId = value; }
        }
        /// <summary>
        /// The field starts as "" and DefaultValue("") matches it, so an unset name is left off the
        /// wire and reads back as "" instead of null. If this initializer and the attribute ever
        /// differ, an omitted field would decode to a value the sender never meant.
        /// </summary>
        private string _planesName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"planesName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string planesName
        {
            get { return _planesName; }
            set { _planesName = value; }
        }
        /// <summary>
        /// Optional int: because DefaultValue is 0, a 0 is not serialized, so a receiver cannot
        /// tell an explicit 0 apart from an absent field.
        /// </summary>
        private int _planesType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"planesType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int planesType
        {
            get { return _planesType; }
            set { _planesType = value; }
        }
        /// <summary>
        /// Repeated field 4. The list is readonly and exposed without a setter, so protobuf-net
        /// adds decoded PlanesItemProto elements to this instance. Merging a payload into an object
        /// that already has items appends to them rather than replacing them. No IsPacked is set,
        /// so each element is written as its own length-prefixed record.
        /// </summary>
        private readonly List<PlanesItemProto> _items = new List<PlanesItemProto>();
        [global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlanesItemProto> items
        {
            get { return _items; }
        }

        /// <summary>
        /// Vote count as an optional varint; a count of 0 is not written because it equals the
        /// declared default.
        /// </summary>
        private int _votes;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"votes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int votes
        {
            get { return _votes; }
            set { _votes = value; }
        }
        /// <summary>
        /// A bool with DefaultValue false is written only when it is true; a missing field 6 reads
        /// back as false.
        /// </summary>
        private bool _guildTarget;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guildTarget", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool guildTarget
        {
            get { return _guildTarget; }
            set { _guildTarget = value; }
        }
        /// <summary>
        /// Fields 7 to 9 follow the same optional pattern: any value equal to its default (0 or "")
        /// is omitted on write and restored from the initializer on read.
        /// </summary>
        private int _planesSquare;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"planesSquare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int planesSquare
        {
            get { return _planesSquare; }
            set { _planesSquare = value; }
        }
        private string _mainEnemy = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mainEnemy", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string mainEnemy
        {
            get { return _mainEnemy; }
            set { _mainEnemy = value; }
        }
        private int _guardEnemy;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guardEnemy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guardEnemy
        {
            get { return _guardEnemy; }
            set { _guardEnemy = value; }
        }
        /// <summary>
        /// Storage for unknown fields, left null until the serializer first needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls while reading and writing.
        /// When createIfMissing is true, Extensible.GetExtensionObject allocates the store through
        /// the ref field, and later calls reuse it. When it is false and nothing was stored, it can
        /// return null, which tells the serializer there is no extra data to write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Top-level vote message holding the listed entries together with a separate ranking list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerPlanesVoteProto")]
    public class ServerPlanesVoteProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated field 1; each element wraps a PlanesVoteInfoProto plus the ids that voted for
        /// it. The list exists from construction, so an empty message decodes to an empty list, not
        /// null.
        /// </summary>
        private readonly List<ServerPlanesVoteInfoProto> _serverPlanes = new List<ServerPlanesVoteInfoProto>();
        [global::ProtoBuf.ProtoMember(1, Name=@"serverPlanes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ServerPlanesVoteInfoProto> serverPlanes
        {
            get { return _serverPlanes; }
        }

        /// <summary>
        /// Repeated field 2 of IntIntProto records. Its element order is the order in which they
        /// were decoded or added; nothing here sorts them.
        /// </summary>
        private readonly List<IntIntProto> _arenaRank = new List<IntIntProto>();
        [global::ProtoBuf.ProtoMember(2, Name=@"arenaRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IntIntProto> arenaRank
        {
            get { return _arenaRank; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs one vote entry with the list of voter ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerPlanesVoteInfoProto")]
    public class ServerPlanesVoteInfoProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required message field with no initializer: the property stays null until a decoded
        /// field 1 or caller code assigns it, so readers should check it before reaching into
        /// planesInfo.
        /// </summary>
        private PlanesVoteInfoProto _planesInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"planesInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlanesVoteInfoProto planesInfo
        {
            get { return _planesInfo; }
            set { _planesInfo = value; }
        }
        /// <summary>
        /// Repeated int field 2 without packing: each id is written with its own tag and varint.
        /// Duplicate ids are kept as they arrive, because a List does no de-duplication.
        /// </summary>
        private readonly List<int> _votedGuildId = new List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"votedGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> votedGuildId
        {
            get { return _votedGuildId; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One item attached to a vote entry, made up of a required id and three optional ints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlanesItemProto")]
    public class PlanesItemProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required field 1, written even when it is 0, so a zero id still reaches the reader.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Optional varint like num and type; a weight of 0 is skipped on write and reads back as
        /// 0.
        /// </summary>
        private int _weight;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper message whose single repeated field carries all maps.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlanesMapsProto")]
    public class PlanesMapsProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Elements are appended in wire order during decoding, so index positions follow the order
        /// the sender wrote them.
        /// </summary>
        private readonly List<MapProto> _map = new List<MapProto>();
        [global::ProtoBuf.ProtoMember(1, Name=@"map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MapProto> map
        {
            get { return _map; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A map is only a list of lands.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapProto")]
    public class MapProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This list uses field number 2, and no member is bound to number 1. If a payload carries
        /// a field 1, it is kept in the extension object rather than mapped to a property.
        /// Renumbering this member would stop existing payloads from filling land.
        /// </summary>
        private readonly List<LandProto> _land = new List<LandProto>();
        [global::ProtoBuf.ProtoMember(2, Name=@"land", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LandProto> land
        {
            get { return _land; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One land cell: a required id, descriptive ints, an owner, and up to seven optional
    /// sub-messages for whatever content the cell holds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LandProto")]
    public class LandProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required field 1; SightMapProto also has its own required id, so a land can be reached
        /// both by its own id and through a sight entry's id.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _landType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"landType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int landType
        {
            get { return _landType; }
            set { _landType = value; }
        }
        private int _buildingType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        /// <summary>
        /// Owner id and name are optional; with defaults 0 and "" an unowned or unnamed land sends
        /// neither field.
        /// </summary>
        private int _ownerId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ownerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ownerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }
        private string _ownerName = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ownerName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string ownerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }
        /// <summary>
        /// Optional nested message with DefaultValue(null): it is written only when assigned, and
        /// it stays null after decoding unless field 6 is present. Each sub-message from here to
        /// field 12 follows this rule, so consumers must null-check every one before use.
        /// </summary>
        private LandBossProto _monsterInfo = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"monsterInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public LandBossProto monsterInfo
        {
            get { return _monsterInfo; }
            set { _monsterInfo = value; }
        }
        /// <summary>
        /// Field 7. The initializer and DefaultValue both use null, so an absent field and an
        /// unassigned property look the same.
        /// </summary>
        private StationedProto _stationed = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stationed", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public StationedProto stationed
        {
            get { return _stationed; }
            set { _stationed = value; }
        }
        /// <summary>
        /// A land can carry a single treasure here, a TreasureLibProto in field 9, or a
        /// TreasureCaveProto in field 10. Nothing in this class limits how many of these are set at
        /// once.
        /// </summary>
        private TreasureProto _treasure = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public TreasureProto treasure
        {
            get { return _treasure; }
            set { _treasure = value; }
        }
        private TreasureLibProto _treasureLib = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"treasureLib", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public TreasureLibProto treasureLib
        {
            get { return _treasureLib; }
            set { _treasureLib = value; }
        }
        private TreasureCaveProto _treasureCave = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"treasureCave", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public TreasureCaveProto treasureCave
        {
            get { return _treasureCave; }
            set { _treasureCave = value; }
        }
        /// <summary>
        /// Field 11 links the land to a TransferProto, which lists reachable positions and the
        /// occupying guild.
        /// </summary>
        private TransferProto _transfer = null;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"transfer", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public TransferProto transfer
        {
            get { return _transfer; }
            set { _transfer = value; }
        }
        /// <summary>
        /// Field 12 follows the same optional, null-by-default rule as the other nested messages.
        /// </summary>
        private MissionProto _mission = null;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mission", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public MissionProto mission
        {
            get { return _mission; }
            set { _mission = value; }
        }
        /// <summary>
        /// Same lazy unknown-field store as the other classes; for a land it also keeps any nested
        /// fields that have no matching member.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Boss state on a land: a required instance id and optional type, level and HP values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LandBossProto")]
    public class LandBossProto : global::ProtoBuf.IExtensible
    {
        private int _instId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"instId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int instId
        {
            get { return _instId; }
            set { _instId = value; }
        }
        private int _bossId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bossId
        {
            get { return _bossId; }
            set { _bossId = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// HP is a 64-bit long encoded as a non-ZigZag varint. Values above the int range encode
        /// correctly, but any negative value costs ten bytes, and a value of 0 is not written at
        /// all.
        /// </summary>
        private long _curHP;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long curHP
        {
            get { return _curHP; }
            set { _curHP = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Snapshot for a PVE fight: player position and SP, visible land cells, discovered cells, and
    /// guild positions.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlanesPVEFightProto")]
    public class PlanesPVEFightProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required IntIntProto field without an initializer, so it stays null until decoded or
        /// assigned.
        /// </summary>
        private IntIntProto _playerPos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntIntProto playerPos
        {
            get { return _playerPos; }
            set { _playerPos = value; }
        }
        /// <summary>
        /// Optional SP value: a value of 0 is left off the wire and reads back as 0.
        /// </summary>
        private int _SP;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int SP
        {
            get { return _SP; }
            set { _SP = value; }
        }

        /// <summary>
        /// Repeated field 3 of SightMapProto; each element can carry a full LandProto, so the size
        /// of this list drives most of the message size.
        /// </summary>
        private readonly List<SightMapProto> _sightMapInfo = new List<SightMapProto>();
        [global::ProtoBuf.ProtoMember(3, Name=@"sightMapInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SightMapProto> sightMapInfo
        {
            get { return _sightMapInfo; }
        }

        /// <summary>
        /// Repeated field 4 holding the lighter DiscoveredProto records, which have only an id and
        /// two type ints and no nested land.
        /// </summary>
        private readonly List<DiscoveredProto> _discoveredInfo = new List<DiscoveredProto>();
        [global::ProtoBuf.ProtoMember(4, Name=@"discoveredInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DiscoveredProto> discoveredInfo
        {
            get { return _discoveredInfo; }
        }

        /// <summary>
        /// Optional occupy value: a value of 0 is not sent.
        /// </summary>
        private int _occupy;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"occupy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int occupy
        {
            get { return _occupy; }
            set { _occupy = value; }
        }
        /// <summary>
        /// Unpacked repeated ints: each value gets its own tag, and decoding appends to this list.
        /// </summary>
        private readonly List<int> _functionId = new List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> functionId
        {
            get { return _functionId; }
        }

        /// <summary>
        /// Both guild positions are plain ints with default 0, so a position of 0 is not
        /// distinguishable on the wire from an unset one.
        /// </summary>
        private int _guildAttackPos;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guildAttackPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guildAttackPos
        {
            get { return _guildAttackPos; }
            set { _guildAttackPos = value; }
        }
        private int _guildDefendPos;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guildDefendPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guildDefendPos
        {
            get { return _guildDefendPos; }
            set { _guildDefendPos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a visible cell id with optional full land details.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SightMapProto")]
    public class SightMapProto : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Optional nested LandProto: when field 2 is absent, landInfo stays null and only the id
        /// is known for that cell.
        /// </summary>
        private LandProto _landInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"landInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(null)]
        public LandProto landInfo
        {
            get { return _landInfo; }
            set { _landInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Compact record for a discovered cell, keeping only its id and the two type codes that
    /// LandProto also carries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiscoveredProto")]
    public class DiscoveredProto : global::ProtoBuf.IExtensible
    {
        private int _discoveredId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"discoveredId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int discoveredId
        {
            get { return _discoveredId; }
            set { _discoveredId = value; }
        }
        private int _landType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"landType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int landType
        {
            get { return _landType; }
            set { _landType = value; }
        }
        private int _buildingType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message with one required id; field 1 is written even when the id is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterLandProto")]
    public class EnterLandProto : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Stationed data on a land: a list of ids plus two aggregate ints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StationedProto")]
    public class StationedProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A repeated field despite the singular name id; it is a get-only list that decoding
        /// appends to, one tagged varint per element.
        /// </summary>
        private readonly List<int> _id = new List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> id
        {
            get { return _id; }
        }

        /// <summary>
        /// Both aggregate ints are optional with default 0, so a zero total is not written.
        /// </summary>
        private int _allAptitude;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allAptitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int allAptitude
        {
            get { return _allAptitude; }
            set { _allAptitude = value; }
        }
        private int _ownProfit;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ownProfit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ownProfit
        {
            get { return _ownProfit; }
            set { _ownProfit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One treasure record with an id, a player id and name, a belong id and name, and an open
    /// time. It appears alone on a land and inside TreasureLibProto lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TreasureProto")]
    public class TreasureProto : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _playerId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        /// <summary>
        /// Both name strings start as "" and match their DefaultValue, so unset names are omitted
        /// and read back as "" rather than null.
        /// </summary>
        private string _playerName = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }
        private int _belongId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"belongId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int belongId
        {
            get { return _belongId; }
            set { _belongId = value; }
        }
        private string _belongName = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"belongName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string belongName
        {
            get { return _belongName; }
            set { _belongName = value; }
        }
        /// <summary>
        /// A 64-bit time value written as a plain varint; a value of 0 is omitted and reads back as
        /// 0.
        /// </summary>
        private long _openTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"openTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long openTime
        {
            get { return _openTime; }
            set { _openTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A library is a list of treasures; TreasureCaveProto nests these lists one level deeper.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TreasureLibProto")]
    public class TreasureLibProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Decoding appends TreasureProto elements in wire order to this never-replaced list.
        /// </summary>
        private readonly List<TreasureProto> _treasures = new List<TreasureProto>();
        [global::ProtoBuf.ProtoMember(1, Name=@"treasures", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TreasureProto> treasures
        {
            get { return _treasures; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds several TreasureLibProto, giving a cave, library and treasure nesting three levels
    /// deep.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TreasureCaveProto")]
    public class TreasureCaveProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each element is a full library message with its own treasure list, and every level keeps
        /// its own extension store.
        /// </summary>
        private readonly List<TreasureLibProto> _treasureLibs = new List<TreasureLibProto>();
        [global::ProtoBuf.ProtoMember(1, Name=@"treasureLibs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TreasureLibProto> treasureLibs
        {
            get { return _treasureLibs; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Transfer data on a land: reachable positions plus the occupying guild.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransferProto")]
    public class TransferProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated TransferInfoProto entries; an empty list and an absent field both decode to an
        /// empty list.
        /// </summary>
        private readonly List<TransferInfoProto> _transferList = new List<TransferInfoProto>();
        [global::ProtoBuf.ProtoMember(1, Name=@"transferList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TransferInfoProto> transferList
        {
            get { return _transferList; }
        }

        /// <summary>
        /// Guild id and name are optional with defaults 0 and "", so an unoccupied state sends
        /// neither field.
        /// </summary>
        private int _occupyGuildId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"occupyGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int occupyGuildId
        {
            get { return _occupyGuildId; }
            set { _occupyGuildId = value; }
        }
        private string _occupyGuildName = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"occupyGuildName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string occupyGuildName
        {
            get { return _occupyGuildName; }
            set { _occupyGuildName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One transfer target: a required position, a cost, a permission flag and a reason code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransferInfoProto")]
    public class TransferInfoProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required IntIntProto field with no initializer; it is null until decoded or set.
        /// </summary>
        private IntIntProto _pos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntIntProto pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private int _consume;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int consume
        {
            get { return _consume; }
            set { _consume = value; }
        }
        /// <summary>
        /// The bool is written only when true, so a missing field 3 decodes as false.
        /// </summary>
        private bool _canTransfer;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"canTransfer", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool canTransfer
        {
            get { return _canTransfer; }
            set { _canTransfer = value; }
        }
        /// <summary>
        /// Reason code as an int with default 0; a value of 0 is not serialized and cannot be told
        /// apart from an unset field.
        /// </summary>
        private int _cannotTransferReason;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cannotTransferReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cannotTransferReason
        {
            get { return _cannotTransferReason; }
            set { _cannotTransferReason = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
