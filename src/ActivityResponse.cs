/// <summary>
/// Plain data holders for a survivor trial start reply and end reply. Both carry a result code and
/// the same wave description fields.
/// </summary>
public class C_SurvivorTrialBeginResponse
{
    public int result;
    public C_SurvivorWaveInfo wave;
}

public class C_SurvivorTrialEndResponse
{
    public int result;
    public C_SurvivorWaveInfo wave;
}

public class C_SurvivorWaveInfo
{
    public int waveID;
    public int bossID;
    public int prefixID;
    public int addSkillID;
    public int difficulty;
    public int altarID;
}
