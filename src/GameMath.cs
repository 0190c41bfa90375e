/// <summary>
/// placeholder being written by helper battle
/// </summary>
public class GameMath
{
}
