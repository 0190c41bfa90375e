/// <summary>
/// Pairs a card instance ID with its level and double-typed experience.
/// </summary>
public class C_CardLevelExperience
{
    public C_CardLevelExperience()
    {

    }

    public int CardInstanceID;
    public int Level;
    public double Experience;
}
