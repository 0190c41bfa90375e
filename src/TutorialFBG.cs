/// <summary>
/// Ids of the tutorials that follow a rebirth (RebornResultPanel starts the one for the new
/// rebirth count); the number is the tutorial id in GuideConfig and the id sent with
/// SEND_GUIDE_DONE. Rebirth tutorials are numbered 500 and up by rebirth count.
/// </summary>
public static class TutorialFBG
{
	public const int Tutorial_GuidForRebornSuccess = 502;
	public const int Tutorial_GuidForRebornSuccess3 = 503;
	public const int guidForReborn4 = 504;
	public const int guidForReborn5 = 505;
	public const int guidForReborn6 = 506;
	public const int guidForReborn7 = 507;
	public const int guidForReborn8 = 508;
	public const int guidForReborn9 = 509;
	public const int guidForReborn10 = 510;
	public const int guidForReborn11 = 511;
	public const int guidForReborn13 = 513;
	public const int guidForReborn15 = 515;
	public const int guidForReborn16 = 516;
	public const int guidForReborn20 = 520;
	public const int guidForReborn22 = 522;
	public const int guidForReborn30 = 530;
	public const int guidForReborn35 = 535;
	public const int guidForReborn38 = 538;
	public const int guidForReborn40 = 540;
	public const int guidForReborn42 = 542;
	public const int guidForReborn44 = 544;
	public const int guidForReborn46 = 546;
	public const int guidForReborn50 = 550;
	public const int guidForReborn55 = 555;
	public const int guidForReborn60 = 560;
}
