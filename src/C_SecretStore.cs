/*
 * Groups small state holders: a retinue's skill at a rank, a special store's counters and item
 * list, a challenge's battle and purchase counters, and a talent tab with remaining and total
 * talent points and its skill list. The two lists start empty through field initializers.
 */
using System.Collections.Generic;

public class C_RetinueSkillInfo
{
    public C_RetinueSkillInfo()
    {

    }

    public int skillID;
    public int retinueID;
    public int retinueRank;
}

public class C_SpecialStoreInfo
{
    public C_SpecialStoreInfo()
    {

    }

    public int ID;
    public int refreshTimes;
    public int buyTimes;
    public List<C_SecretStoreItem> secretStoreItemList = new List<C_SecretStoreItem>();
}

public class C_ChallengeInfo
{
    public C_ChallengeInfo()
    {

    }

    public int ID;
    public int battleTimes;
    public int buyTimes;
    public int totalTimes;
}

public class C_TalentSystem
{
    public C_TalentSystem()
    {

    }

    public int tabID;
    public bool isEnabled;
    public long remainTalent;
    public long totalTalent;
    public List<C_TalentSkill> talentSkillList = new List<C_TalentSkill>();
}

public class C_TalentSkill
{
    public C_TalentSkill()
    {

    }

    public int ID;
    public int level;
    public bool isLocked;
}
