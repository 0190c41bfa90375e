/// <summary>
/// Pairs an int result with the long ID of the mail it concerns.
/// </summary>
public class C_MailGottenResult
{
    public int result;
    public long mailId;
}
