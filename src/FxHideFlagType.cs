/// <summary>
/// FxHideFlag bits named by what hides the effects; they share the bits with the plain numbers
/// the screens pass (2 notice, 8 battle simulation, 64 level detail, 256 VIP pop-up).
/// </summary>
public enum FxHideFlagType
{
	OnLoadingBlackScreen = 512,
	轮转效果 = 1024,
}
