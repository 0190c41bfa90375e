/// <summary>
/// The "result" field of the login server's JSON replies; registration reads 0 as success too.
/// </summary>
public enum NetResult
{
	Success = 0,
}
