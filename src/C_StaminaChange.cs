/// <summary>
/// Holds stamina, last stamina use time as a long and an int reason.
/// </summary>
public class C_StaminaChange
{
    public int Stamina;
    public long LastStaminaUseTime;
    public int Reason;
}
