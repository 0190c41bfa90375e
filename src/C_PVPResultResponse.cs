/*
 * Plain data holders that describe a PVP battle result as a tree: the result carries the winner,
 * both heroes' int stats and gender flag, the retinue list and the rounds; each round lists
 * retinue actions, and each action lists messages. No class here has methods, so every field
 * starts as null or zero until set.
 */
using System.Collections.Generic;

public class C_PVPResultResponse {

    public List<C_PVPRetinueResponse> retinues;
    public List<C_PVPRoundResponse> pvpRounds;
    public int winner;
    public C_PVPHeroResponse me;
    public C_PVPHeroResponse enemy;
}
public class C_PVPHeroResponse {

    public int AR;
    public int DR;
    public int HR;
    public int ER;
    public int CR;
    public int WR;
    public int GP;
    public int SR;
    public bool male;
}
public class C_PVPRetinueResponse {

    public int index;
    public int retinueId;
    public double maxHp;
}
public class C_PVPRoundResponse {

    public int round;
    public List<C_RetinueActionResponse> retinueActions;
}


public class C_RetinueActionResponse {

    public int actorIndex;
    public List<C_PVPMessageResponse> pvpMessages;
}
public class C_PVPMessageResponse {

    /// <summary>
    /// The int type sits beside three payload fields, and these classes set no rule tying a type
    /// value to which payload is filled.
    /// </summary>
    public int type;
    public C_StartSkillResponse startSkill;
    public C_BeEffectResponse beEffect;
    public C_BuffStateChangeResponse buffStateChange;
}
public class C_StartSkillResponse {

    public int skillId;
    public int targetIndex;
}
public class C_BeEffectResponse {

    public int targetIndex;
    public int causeId;
    public int type;
    public double damage;
    public bool die;
    public int timing;
}
public class C_BuffStateChangeResponse {

    public int buffId;
    public int targetIndex;
    public int type;
    public int level;
    public int leftRound;
}
