/// <summary>
/// Two relogin kinds: ReStart is implicitly 0 and DirectStart is 1.
/// </summary>
public enum RELOGIN_TYPE
{
    ReStart,
    DirectStart,
}
