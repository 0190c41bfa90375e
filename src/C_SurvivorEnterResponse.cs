/// <summary>
/// Holds best wave, best time and rest times, all as ints.
/// </summary>
public class C_SurvivorEnterResponse
{
    public int bestWave;
    public int bestTime;
    public int restTimes;
}
