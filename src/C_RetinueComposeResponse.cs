/// <summary>
/// Returns an int result together with the composed retinue ID.
/// </summary>
public class C_RetinueComposeResponse
{
    public int result;
    public int id;
}
