public partial class NetReceiver
{
	/// <summary>
	/// Called once a frame by NetworkSys: handles everything the socket has queued since the last
	/// frame.
	/// </summary>
	public void Update()
	{
		DisposeProtoMsg();
	}
}
