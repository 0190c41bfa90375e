/// <summary>
/// Twenty-four reward item kinds, numbered 1 to 24 in declaration order with no value repeated;
/// zero, the default, matches no named member.
/// </summary>
public enum REWARD_ITEM_TYPE
{
    EquipmentCrack = 1,
    RetinueCrack = 2,
    Gem = 3,
    Rune = 4,
    ConsumeItem = 5,
    Equipment = 6,
    Retinue = 7,
    Gold = 8,
    Crystal = 9,
    Exp = 10,
    ArenaToken = 11,
    DamageLadderToken = 12,
    GemEssence = 13,
    runeEnergy = 14,
    SecretStone = 15,
    StaminaPotion = 16,
    MiningTicket = 17,
    GiftBox = 18,
    TalentPt = 19,
    SoulCrack = 20,
    MysteryStoneOre = 21,
    RefreshStone = 22,
    SoulStone = 23,
    GuildContribution = 24,
}
