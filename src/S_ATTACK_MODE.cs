/// <summary>
/// Four attack modes: Single is 1, then All, Column and Row up to 4.
/// </summary>
public enum S_ATTACK_MODE
{
    Single = 1,
    All,
    Column,
    Row,
}
