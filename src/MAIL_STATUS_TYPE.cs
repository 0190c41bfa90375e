/// <summary>
/// Three mail statuses valued 0 to 2, starting with Unread.
/// </summary>
public enum MAIL_STATUS_TYPE
{
    Unread = 0,
    Readed = 1,
    Gotten = 2,
}
