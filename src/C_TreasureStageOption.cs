/// <summary>
/// Declares no members, so an instance carries no data.
/// </summary>
public class C_TreasureStageOption
{
}
