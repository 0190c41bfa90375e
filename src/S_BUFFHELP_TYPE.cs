/// <summary>
/// Three buff help kinds: Positive is 1, Negative is 2 and Neutral is 3.
/// </summary>
public enum S_BUFFHELP_TYPE
{
    Positive = 1,
    Negative = 2,
    Neutral = 3,
}
