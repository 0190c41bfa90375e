using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static holder of the particle effects each skill plays, read from the SkillParticle table of
/// SkillParticleProto.SKILL_PARTICLE rows. Init must run once before any lookup.
/// </summary>
public class SkillParticleConfigManager : ProtoBase
{
	public static Dictionary<int, SKILL_PARTICLE> skillParticleDic = new Dictionary<int, SKILL_PARTICLE>();

	/// <summary>
	/// One particle effect: which prefab, when after the skill starts, for how long, and where.
	/// </summary>
	public class PARTICLE_DATA
	{
		public string particle;
		public float time;
		public float duration;
		public string socketName;
		public Vector3 offset;
		public Vector3 rotation;
		public bool attach;

		public PARTICLE_DATA(SkillParticleProto.PARTICLE_DATA s)
		{
			particle = s.partile;
			time = s.time;
			duration = s.duration;
			socketName = s.socketName;
			offset = new Vector3(s.offset_x, s.offset_y, s.offset_z);
			rotation = new Vector3(s.rotation_x, s.rotation_y, s.rotation_z);
			attach = s.attach;
		}

		/// <summary>
		/// No projectile: the particle name "null" is how the table says so.
		/// </summary>
		public PARTICLE_DATA()
		{
			particle = "null";
			socketName = string.Empty;
		}
	}

	public class SKILL_PARTICLE
	{
		public int skillID;
		public List<PARTICLE_DATA> ActionParticleList = new List<PARTICLE_DATA>();
		public List<PARTICLE_DATA> HitParticleList = new List<PARTICLE_DATA>();
		public PARTICLE_DATA Orbs;

		public SKILL_PARTICLE(SkillParticleProto.SKILL_PARTICLE s)
		{
			skillID = s.ID;
			for (int i = 0; i < s.ActionParticleList.Count; i++)
			{
				ActionParticleList.Add(new PARTICLE_DATA(s.ActionParticleList[i]));
			}
			for (int i = 0; i < s.HitParticleList.Count; i++)
			{
				HitParticleList.Add(new PARTICLE_DATA(s.HitParticleList[i]));
			}
			Orbs = s.Orbs == null ? new PARTICLE_DATA() : new PARTICLE_DATA(s.Orbs);
		}

		/// <summary>
		/// The miss value: skillID -1, which callers read as "no effects".
		/// </summary>
		public SKILL_PARTICLE()
		{
			skillID = -1;
			Orbs = new PARTICLE_DATA();
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<SkillParticleProto.SKILL_PARTICLE> tmpParticles = LoadPoto<SkillParticleProto.SKILL_PARTICLE>("SkillParticle");
		for (int i = 0; i < tmpParticles.Count; i++)
		{
			SKILL_PARTICLE tmpParticle = new SKILL_PARTICLE(tmpParticles[i]);
			skillParticleDic[tmpParticle.skillID] = tmpParticle;
		}
	}

	public static SKILL_PARTICLE LoadSkillParticle(int skillID)
	{
		SKILL_PARTICLE tmpParticle;
		if (skillParticleDic.TryGetValue(skillID, out tmpParticle))
		{
			return tmpParticle;
		}
		return new SKILL_PARTICLE();
	}
}
