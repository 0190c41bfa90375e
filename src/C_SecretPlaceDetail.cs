/// <summary>
/// Describes one secret place floor by its difficulty, its level, and its monster and boss IDs.
/// </summary>
public class C_SecretPlaceDetail
{
    public int floor;
    public int difficulty;
    public int level;
    public int monsterID;
    public int bossID;
}
