using System.Collections.Generic;

/// <summary>
/// Which equipment (BitArray1) and retinues (BitArray2) the player has ever owned, one bit per
/// config id. Both arrays hold at least MinBits bits, so an id never recorded reads false.
/// </summary>
public class C_Handbook
{
	public System.Collections.BitArray BitArray1;
	public System.Collections.BitArray BitArray2;

	public const int MinBits = 8192;

	public C_Handbook()
	{
		BitArray1 = new System.Collections.BitArray(MinBits);
		BitArray2 = new System.Collections.BitArray(MinBits);
	}
}
