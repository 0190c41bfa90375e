/// <summary>
/// Hides the main screen's particle effects (the glow on the recharge and level buttons) while
/// anything drawn over them is open: each opener hides with its own flag bit and shows with it
/// again, and the effects come back once no bit is left.
/// </summary>
public class FxHideFlag
{
	public static class HideFlags
	{
		public const int playerInfo = 1;
		public const int other = 4;
		public const int getEntirePanel = 16;
	}

	public const int LegandEnsemble = 128;

	private int hideFlag;

	public void Hide(int flag)
	{
		hideFlag |= flag;
		Apply();
	}

	public void Show(int flag)
	{
		hideFlag &= ~flag;
		Apply();
	}

	public void Hide(FxHideFlagType flag)
	{
		Hide((int)flag);
	}

	public void Show(FxHideFlagType flag)
	{
		Show((int)flag);
	}

	private void Apply()
	{
		if (UIMain.Instance == null)
		{
			return;
		}
		bool showFx = hideFlag == 0;
		if (UIMain.Instance.fxOnRechargeBtn != null)
		{
			UIMain.Instance.fxOnRechargeBtn.SetActive(showFx);
		}
		if (UIMain.Instance.fxOnLvelBtn != null)
		{
			UIMain.Instance.fxOnLvelBtn.SetActive(showFx);
		}
	}
}
