/// <summary>
/// Message type with no fields; only its type carries meaning.
/// </summary>
public class C_WeaponEnchantChange
{
}
