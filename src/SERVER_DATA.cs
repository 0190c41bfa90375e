/// <summary>
/// One game server of the list the HTTP login answers with.
/// </summary>
public class SERVER_DATA
{
	public int ServerID;
	public string ServerIP;
	public int Port;
	public string ServerName;
	public SERVER_STATUS ServerStatus;
	public string ServerMsg;
}
