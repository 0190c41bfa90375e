/// <summary>
/// Holds two bool flags together with an update URL string.
/// </summary>
public class C_PlayerExtraInfo
{
    public bool FBShared;
    public string UpdateUrl;
    public bool isAudit;
}
