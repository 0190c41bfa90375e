/// <summary>
/// The steps of entering a game server that GameMain walks through: connect, log in, then either
/// create a character or receive the login data, and finish.
/// </summary>
public enum ENTER_STATE
{
	ReadyState,
	StartState,
	ConnectState,
	LoginState,
	NoCharState,
	EnterGameState,
	LoginDataState,
	LoignSuccessState,
	FinishState,
}
