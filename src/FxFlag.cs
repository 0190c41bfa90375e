/// <summary>
/// FxHideFlag bits of the level select screens.
/// </summary>
public static class FxFlag
{
	public const int BigStageSelectUI_SmallLevelDetailPanel = 32;
}
