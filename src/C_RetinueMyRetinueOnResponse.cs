/// <summary>
/// Returns an int result with the retinue ID and the attached retinue ID.
/// </summary>
public class C_RetinueMyRetinueOnResponse
{
    public int result;
    public int id;
    public int myRetinueId;
}
