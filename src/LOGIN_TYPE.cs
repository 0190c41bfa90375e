/// <summary>
/// How GameMain is entering: a plain login, a login opened by the channel SDK, or a new account
/// that goes on to create its character.
/// </summary>
public enum LOGIN_TYPE
{
	Login,
	OpenLogin,
	CreateChar,
}
