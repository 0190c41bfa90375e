/// <summary>
/// Named numbers the code compares against.
/// </summary>
public class GameMath
{
	public const double GAME_MATH_DOUBLE_1_POINT_0 = 1.0d;
}
