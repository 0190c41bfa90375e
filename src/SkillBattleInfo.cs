/*
 * Holds a skill's damage multiplier and its flat extra damage value.
 */
using UnityEngine;

public class SkillBattleInfo {

    public int skillMultiplier;
    public long skillExtraDamage;

}
