/// <summary>
/// The stage of a retinue's skill, the rank key of its skill config row (GetRetinueActiveSkill
/// defaults to 1, the stage every unlocked skill has).
/// </summary>
public enum eRetinueSkillStage
{
	universalUnlock = 1,
	advance = 2,
}
