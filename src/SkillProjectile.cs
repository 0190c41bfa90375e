/*
 * Each frame, the orb moves from where Init found it toward the target's current position, so it
 * follows a moving target. It finishes on time even if the target is gone.
 */
using UnityEngine;

/// <summary>
/// The orb of an enemy skill: flies to its target in the orb's duration, then plays the skill's
/// hit particles there and goes away.
/// </summary>
public class SkillProjectile : MonoBehaviour
{
    private const float defaultFlyTimeInSecond = 0.5f;

    private int skillID;
    private SkillParticleConfigManager.SKILL_PARTICLE skillParticle;
    private Transform target;
    private Vector3 startPosition;
    private float flyTime;
    private float accumulatedTime;
    private bool isFlying;

    public void Init(int inputSkillID, SkillParticleConfigManager.SKILL_PARTICLE inputSkillParticle, Transform inputTarget)
    {
        skillID = inputSkillID;
        skillParticle = inputSkillParticle;
        target = inputTarget;
        startPosition = transform.position;
        // A duration of 0 or less falls back to 0.5 seconds, which also keeps the division in
        // Update away from zero.
        flyTime = inputSkillParticle.Orbs.duration > 0 ? inputSkillParticle.Orbs.duration : defaultFlyTimeInSecond;
        accumulatedTime = 0f;
        isFlying = true;
    }

    void Update()
    {
        if (isFlying == false)
        {
            return;
        }
        accumulatedTime += Time.deltaTime;
        // With flyTime 0.5, after 0.2 seconds the orb is 40% of the way there; Clamp01 stops it
        // overshooting on a long frame.
        float fraction = Mathf.Clamp01(accumulatedTime / flyTime);
        // If the target has been destroyed, the orb stays where it is while the time runs out.
        if (target != null)
        {
            transform.position = Vector3.Lerp(startPosition, target.position, fraction);
        }
        if (fraction >= 1f)
        {
            isFlying = false;
            for (int i = 0; i < skillParticle.HitParticleList.Count; i++)
            {
                BattleManager.Instance.PlaySingleParticle(skillParticle.HitParticleList[i]);
            }
            Destroy(gameObject);
        }
    }
}
