/// <summary>
/// Rarity colour ids as HelperTools.GetRarityName and GetRarityChineseName number them.
/// </summary>
public enum ItemRarity
{
	Black = 8,
}
