/// <summary>
/// The kinds of account GameMain.mAccountType holds: 0 a guest on this device, 2 an account with a
/// password (LoginPartPanel sets 2 once an account is typed in).
/// </summary>
public enum AccountType
{
	Guest = 0,
	Facebook = 1,
	Project_L = 2,
	Facebook_Visitor = 3,
}
