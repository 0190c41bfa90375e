/// <summary>
/// Five server statuses: Full is 1 and the later members count up to 5.
/// </summary>
public enum SERVER_STATUS
{
    Full = 1,
    New,
    Notice,
    MaitainanceAndNeedToPopUpNotice,
    MaitainanceAndNeedToPopUpNotice2,
}
