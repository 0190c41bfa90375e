/// <summary>
/// Four SOCKETEX states with implicit values 0 to 3, ReadyState first.
/// </summary>
public enum SOCKETEX_STATE
{
    ReadyState,
    GoodState,
    SocketExState,
    ConfirmExState,
}
