using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;

namespace ProjectL.Network
{
	/// <summary>
	/// The game socket. Every message, both ways, is one frame:
	///   4 bytes  payload length N, big-endian (0 when the message carries nothing)
	///   4 bytes  message number, big-endian (MsgType)
	///   N bytes  the protobuf (protobuf-net) payload
	/// A background thread reads frames and queues them; the main thread takes them with Receive
	/// (NetReceiver, once a frame). When the server ends the connection or it breaks, one
	/// MsgType.SERVER_DISCONNECTED message is queued; when a send fails or a frame announces a
	/// payload over MAX_PAYLOAD, the socket is dropped and one MsgType.CLIENT_ERROR message is
	/// queued instead (NetReceiver starts a relogin on it). Close, called by the game itself, queues nothing and drops what
	/// is still waiting.
	/// </summary>
	public class Client
	{
		const int HEADER_SIZE = 8;
		const int MAX_PAYLOAD = 16 * 1024 * 1024;
		const int CONNECT_TIMEOUT_MS = 5000;

		private static Client sInstance;

		public static Client Instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new Client();
				}
				return sInstance;
			}
		}

		private readonly object mLock = new object();
		private readonly Queue<ProtoMessage> mQueue = new Queue<ProtoMessage>();
		private readonly object mSendLock = new object();

		private TcpClient mTcp;
		private NetworkStream mStream;
		private Thread mReceiveThread;

		/// <summary>
		/// Connects, waiting at most CONNECT_TIMEOUT_MS, and starts the receive thread. False when
		/// the server can't be reached; an open connection is closed first.
		/// </summary>
		public bool Connect(string ip, int port)
		{
			Close();

			TcpClient tcp = new TcpClient();
			tcp.NoDelay = true;
			try
			{
				if (!tcp.ConnectAsync(ip, port).Wait(CONNECT_TIMEOUT_MS))
				{
					tcp.Close();
					return false;
				}
			}
			catch (Exception)
			{
				tcp.Close();
				return false;
			}

			NetworkStream stream = tcp.GetStream();
			Thread thread = new Thread(ReceiveLoop);
			thread.IsBackground = true;
			thread.Name = "Client.Receive";
			lock (mLock)
			{
				mTcp = tcp;
				mStream = stream;
				mReceiveThread = thread;
			}
			thread.Start(stream);
			return true;
		}

		/// <summary>
		/// Ends the connection, if any, and drops the messages not yet received.
		/// </summary>
		public void Close()
		{
			TcpClient tcp;
			Thread thread;
			lock (mLock)
			{
				tcp = mTcp;
				thread = mReceiveThread;
				mTcp = null;
				mStream = null;
				mReceiveThread = null;
				mQueue.Clear();
			}

			if (tcp != null)
			{
				tcp.Close();
			}
			if (thread != null && thread != Thread.CurrentThread)
			{
				thread.Join(1000);
			}
		}

		/// <summary>
		/// The oldest queued message, or null when there is none.
		/// </summary>
		public ProtoMessage Receive()
		{
			lock (mLock)
			{
				if (mQueue.Count == 0)
				{
					return null;
				}
				return mQueue.Dequeue();
			}
		}

		public T DeserializeMsg<T>(ProtoMessage msg)
		{
			using (MemoryStream ms = new MemoryStream(msg.Data, false))
			{
				return Serializer.Deserialize<T>(ms);
			}
		}

		/// <summary>
		/// Sends a message that carries no payload.
		/// </summary>
		public void Send(int type)
		{
			SendFrame(type, new byte[0]);
		}

		public void Send<T>(int type, T contract)
		{
			byte[] payload;
			using (MemoryStream ms = new MemoryStream())
			{
				Serializer.Serialize(ms, contract);
				payload = ms.ToArray();
			}
			SendFrame(type, payload);
		}

		/// <summary>
		/// Writes one frame. Without a connection the message is dropped (the disconnect has been
		/// or will be reported); a failed write drops the connection and reports CLIENT_ERROR.
		/// </summary>
		private void SendFrame(int type, byte[] payload)
		{
			byte[] frame = new byte[HEADER_SIZE + payload.Length];
			WriteInt(frame, 0, payload.Length);
			WriteInt(frame, 4, type);
			Buffer.BlockCopy(payload, 0, frame, HEADER_SIZE, payload.Length);

			NetworkStream stream;
			lock (mLock)
			{
				stream = mStream;
			}
			if (stream == null)
			{
				UnityEngine.Debug.LogWarning("Client: not connected, message " + type + " dropped");
				return;
			}

			try
			{
				lock (mSendLock)
				{
					stream.Write(frame, 0, frame.Length);
				}
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogWarning("Client: send of " + type + " failed: " + e.Message);
				Fail(stream, MsgType.CLIENT_ERROR);
			}
		}

		private void ReceiveLoop(object state)
		{
			NetworkStream stream = (NetworkStream)state;
			byte[] header = new byte[HEADER_SIZE];
			int report = MsgType.SERVER_DISCONNECTED;
			try
			{
				while (ReadFully(stream, header, HEADER_SIZE))
				{
					int length = ReadInt(header, 0);
					int type = ReadInt(header, 4);
					if (length < 0 || length > MAX_PAYLOAD)
					{
						report = MsgType.CLIENT_ERROR;
						break;
					}
					byte[] payload = new byte[length];
					if (!ReadFully(stream, payload, length))
					{
						break;
					}
					lock (mLock)
					{
						if (mStream != stream)
						{
							return;
						}
						mQueue.Enqueue(new ProtoMessage(type, payload));
					}
				}
			}
			catch (Exception)
			{
				// A read on a socket that Close ended, or a broken connection: Fail tells them apart.
			}
			Fail(stream, report);
		}

		/// <summary>
		/// Drops the connection that stream belongs to, if it is still the current one, and queues
		/// the report once. A connection already closed or replaced reports nothing.
		/// </summary>
		private void Fail(NetworkStream stream, int report)
		{
			TcpClient tcp;
			lock (mLock)
			{
				if (mStream != stream || stream == null)
				{
					return;
				}
				tcp = mTcp;
				mTcp = null;
				mStream = null;
				mReceiveThread = null;
				mQueue.Enqueue(new ProtoMessage(report, new byte[0]));
			}
			tcp.Close();
		}

		private static bool ReadFully(NetworkStream stream, byte[] buffer, int count)
		{
			int offset = 0;
			while (offset < count)
			{
				int read = stream.Read(buffer, offset, count - offset);
				if (read <= 0)
				{
					return false;
				}
				offset += read;
			}
			return true;
		}

		private static void WriteInt(byte[] buffer, int offset, int value)
		{
			buffer[offset] = (byte)(value >> 24);
			buffer[offset + 1] = (byte)(value >> 16);
			buffer[offset + 2] = (byte)(value >> 8);
			buffer[offset + 3] = (byte)value;
		}

		private static int ReadInt(byte[] buffer, int offset)
		{
			return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
		}
	}
}
