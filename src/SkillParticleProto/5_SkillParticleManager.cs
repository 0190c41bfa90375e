/*
 * protobuf-net contracts for skill particle data. The SKILL_PARTICLES root holds a list of
 * SKILL_PARTICLE entries. Each entry has an ID, action and hit lists of PARTICLE_DATA, a list of
 * HIT_POINT int lists, an optional Orbs particle with motion values, and camera shake settings.
 * The ProtoMember numbers are the wire keys, so changing one stops existing data from reading into
 * that member. Each class implements IExtensible, which keeps fields it does not recognise in
 * extensionObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace SkillParticleProto
{
    /// <summary>
    /// One particle entry: a name string, timing floats, a socket name, an offset and a rotation
    /// for each axis, and an attach flag.
    /// </summary>
    [Serializable,ProtoContract(Name=@"PARTICLE_DATA")]
    public class PARTICLE_DATA : IExtensible
    {
        /// <summary>
        /// Starts as "", which matches its DefaultValue. protobuf-net does not write a value equal
        /// to DefaultValue, so an empty string is omitted from the output and reads back as "".
        /// </summary>
        private string _partile = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"partile", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string partile
        {
            get { return _partile; }
            set { _partile = value; }
        }
        private float _time;
        /// <summary>
        /// FixedSize stores the float as a 4-byte fixed32. When the field is absent, it stays 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float time
        {
            get { return _time; }
            set { _time = value; }
        }

        private float _duration;
        [ProtoMember(3, IsRequired = false, Name=@"duration", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        private string _socketName = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"socketName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string socketName
        {
            get { return _socketName; }
            set { _socketName = value; }
        }
        private float _offset_x;
        [ProtoMember(5, IsRequired = false, Name=@"offset_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float offset_x
        {
            get { return _offset_x; }
            set { _offset_x = value; }
        }
        private float _offset_y;
        [ProtoMember(6, IsRequired = false, Name=@"offset_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float offset_y
        {
            get { return _offset_y; }
            set { _offset_y = value; }
        }
        private float _offset_z;
        [ProtoMember(7, IsRequired = false, Name=@"offset_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float offset_z
        {
            get { return _offset_z; }
            set { _offset_z = value; }
        }
        private float _rotation_x;
        [ProtoMember(8, IsRequired = false, Name=@"offset_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float rotation_x
        {
            get { return _rotation_x; }
            set { _rotation_x = value; }
        }
        private float _rotation_y;
        [ProtoMember(9, IsRequired = false, Name=@"offset_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float rotation_y
        {
            get { return _rotation_y; }
            set { _rotation_y = value; }
        }
        private float _rotation_z;
        [ProtoMember(10, IsRequired = false, Name=@"offset_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float rotation_z
        {
            get { return _rotation_z; }
            set { _rotation_z = value; }
        }
        /// <summary>
        /// The bool uses the default varint encoding and reads back as false when absent.
        /// </summary>
        private bool _attach;
        [ProtoMember(11, IsRequired = false, Name=@"attach", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool attach
        {
            get { return _attach; }
            set { _attach = value; }
        }
        /// <summary>
        /// Holds fields unknown to this class. The Extensible helper creates it only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one list of ints so that SKILL_PARTICLE can hold a list of such lists, since protobuf
    /// has no repeated field whose items are themselves repeated fields.
    /// </summary>
    [Serializable,ProtoContract(Name=@"HIT_POINT")]
    public class HIT_POINT : IExtensible
    {
        /// <summary>
        /// Only a getter and a readonly list, so protobuf-net adds decoded items to this same list.
        /// TwosComplement writes each int as a varint, and a negative value takes 10 bytes.
        /// </summary>
        private readonly List<int> _HitPint = new List<int>();
        [ProtoMember(1, Name=@"HitPint", DataFormat = DataFormat.TwosComplement)]
        public List<int> HitPint
        {
            get { return _HitPint; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// One skill's effect description, matched by ID. All three lists start empty rather than null.
    /// </summary>
    [Serializable,ProtoContract(Name=@"SKILL_PARTICLE")]
    public class SKILL_PARTICLE : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Callers can add to or clear these lists but cannot replace them.
        /// </summary>
        private readonly List<PARTICLE_DATA> _ActionParticleList = new List<PARTICLE_DATA>();
        [ProtoMember(2, Name=@"ActionParticleList", DataFormat = DataFormat.Default)]
        public List<PARTICLE_DATA> ActionParticleList
        {
            get { return _ActionParticleList; }
        }
		
        private readonly List<PARTICLE_DATA> _HitParticleList = new List<PARTICLE_DATA>();
        [ProtoMember(3, Name=@"HitParticleList", DataFormat = DataFormat.Default)]
        public List<PARTICLE_DATA> HitParticleList
        {
            get { return _HitParticleList; }
        }
		
        private readonly List<HIT_POINT> _HitPointList = new List<HIT_POINT>();
        [ProtoMember(4, Name=@"HitPointList", DataFormat = DataFormat.Default)]
        public List<HIT_POINT> HitPointList
        {
            get { return _HitPointList; }
        }
		
        /// <summary>
        /// Null unless the data contains field 5, so readers must check for null before using it.
        /// </summary>
        private PARTICLE_DATA _Orbs = null;
        [ProtoMember(5, IsRequired = false, Name=@"Orbs", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PARTICLE_DATA Orbs
        {
            get { return _Orbs; }
            set { _Orbs = value; }
        }
        private string _OrbsHitSocket = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"OrbsHitSocket", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string OrbsHitSocket
        {
            get { return _OrbsHitSocket; }
            set { _OrbsHitSocket = value; }
        }
        /// <summary>
        /// Orbs motion values, stored as fixed32 floats and 0 when absent.
        /// </summary>
        private float _InitVelocity;
        [ProtoMember(7, IsRequired = false, Name=@"InitVelocity", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float InitVelocity
        {
            get { return _InitVelocity; }
            set { _InitVelocity = value; }
        }
        private float _Acceleration;
        [ProtoMember(8, IsRequired = false, Name=@"Acceleration", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Acceleration
        {
            get { return _Acceleration; }
            set { _Acceleration = value; }
        }
        private float _MaxVelocity;
        [ProtoMember(9, IsRequired = false, Name=@"MaxVelocity", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float MaxVelocity
        {
            get { return _MaxVelocity; }
            set { _MaxVelocity = value; }
        }
        private bool _cameraShake;
        [ProtoMember(10, IsRequired = false, Name=@"cameraShake", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(bool))]
        public bool cameraShake
        {
            get { return _cameraShake; }
            set { _cameraShake = value; }
        }
        private float _cameraShakeTime;
        [ProtoMember(11, IsRequired = false, Name=@"cameraShakeTime", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float cameraShakeTime
        {
            get { return _cameraShakeTime; }
            set { _cameraShakeTime = value; }
        }
        private int _cameraShakePixelDelta;
        /// <summary>
        /// FixedSize writes this int as a fixed 4-byte value instead of a varint, so any other
        /// reader must use the same encoding for field 12.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name=@"cameraShakePixelDelta", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(int))]
        public int cameraShakePixelDelta
        {
            get { return _cameraShakePixelDelta; }
            set { _cameraShakePixelDelta = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Root message: one list of SKILL_PARTICLE entries, empty when none are present.
    /// </summary>
    [Serializable,ProtoContract(Name=@"SKILL_PARTICLES")]
    public class SKILL_PARTICLES : IExtensible
    {
        private readonly List<SKILL_PARTICLE> _ParticleList = new List<SKILL_PARTICLE>();
        [ProtoMember(1, Name=@"ParticleList", DataFormat = DataFormat.Default)]
        public List<SKILL_PARTICLE> ParticleList
        {
            get { return _ParticleList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
