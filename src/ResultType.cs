/// <summary>
/// The int result of a server reply; anything else is an error code for
/// HelperTools.HandleErrorMessge.
/// </summary>
public static class ResultType
{
	public const int NoError = 0;
}
