/// <summary>
/// The login steps NetworkSys.LoginStateChange takes; no step is named by the code yet.
/// </summary>
public enum LOGIN_STATE
{
}
