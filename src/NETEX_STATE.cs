/// <summary>
/// Six NETEX states with implicit values 0 to 5, ReadyState first.
/// </summary>
public enum NETEX_STATE
{
    ReadyState,
    GoodState,
    FindExState,
    ThinkExState,
    ConfirmExState,
    ResumeNetState,
}
