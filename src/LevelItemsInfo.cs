/// <summary>
/// What the level select screen remembers about its rows; it keeps no data of its own yet.
/// </summary>
public class LevelItemsInfo
{
}
