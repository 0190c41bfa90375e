/// <summary>
/// Three relogin states with implicit values 0 to 2, ReadyState first.
/// </summary>
public enum RELOGIN_STATE
{
    ReadyState,
    ToLoadingState,
    ClearState,
}
