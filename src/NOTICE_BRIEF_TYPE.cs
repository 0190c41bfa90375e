/// <summary>
/// Two notice brief kinds: Text is 1 and Pic is 2.
/// </summary>
public enum NOTICE_BRIEF_TYPE
{
    Text = 1,
    Pic = 2,
}
