/// <summary>
/// Carries only the unread system mail count as an int.
/// </summary>
public class C_MailNum
{
    public int UnreadSystemMailNum;
}
