/// <summary>
/// Six notice kinds numbered 1 to 6, from Incident to Important.
/// </summary>
public enum NOTICE_TYPE
{
    Incident = 1,
    Sale = 2,
    Event = 3,
    Compensate = 4,
    Update = 5,
    Important = 6,
}
