namespace ProjectL
{
	/// <summary>
	/// One message taken off the game socket: its number and its protobuf payload (empty when the
	/// message carries none). Client also queues two numbers of its own that never travel on the
	/// wire: MsgType.SERVER_DISCONNECTED (-1) and MsgType.CLIENT_ERROR (-100).
	/// </summary>
	public class ProtoMessage
	{
		private int mType;
		private byte[] mData;

		public ProtoMessage(int type, byte[] data)
		{
			mType = type;
			mData = data;
		}

		public int Type
		{
			get { return mType; }
		}

		public byte[] Data
		{
			get { return mData; }
		}
	}
}
