// Stand-in for the game's server: one client connection on the game socket (framing of ProjectL.Network.Client).
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using lanmetia;

namespace GameServer
{
	public class Session
	{
		const int MAX_PAYLOAD = 16 * 1024 * 1024;

		private readonly TcpClient mTcp;
		private readonly NetworkStream mStream;
		private readonly object mSendLock = new object();
		private Timer mRealTime;

		public Player Player;

		public Session(TcpClient tcp)
		{
			mTcp = tcp;
			mTcp.NoDelay = true;
			mStream = tcp.GetStream();
		}

		/// <summary>
		/// Reads frames (4 bytes length, 4 bytes number, both big-endian, then the payload) until
		/// the client goes, and answers each through the request table.
		/// </summary>
		public void Run()
		{
			byte[] header = new byte[8];
			try
			{
				while (ReadFully(header))
				{
					int length = ReadInt(header, 0);
					int type = ReadInt(header, 4);
					if (length < 0 || length > MAX_PAYLOAD)
					{
						break;
					}
					byte[] payload = new byte[length];
					if (!ReadFully(payload))
					{
						break;
					}
					Requests.Dispatch(this, type, payload);
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			finally
			{
				if (mRealTime != null)
				{
					mRealTime.Dispose();
				}
				mTcp.Close();
				Console.WriteLine("socket: client left");
			}
		}

		/// <summary>
		/// Sends the server time every 3 seconds once in game; the client answers each with a
		/// heartbeat, and that keeps its network check content.
		/// </summary>
		public void StartRealTime()
		{
			if (mRealTime == null)
			{
				mRealTime = new Timer(_ => Send(MsgType.S2C_REALTIME, new LongValueProto { value = Player.Now() }), null, 0, 3000);
			}
		}

		public void Send(int type)
		{
			SendFrame(type, new byte[0]);
		}

		public void Send(int type, object contract)
		{
			SendFrame(type, Proto.Encode(contract));
		}

		private void SendFrame(int type, byte[] payload)
		{
			byte[] frame = new byte[8 + payload.Length];
			WriteInt(frame, 0, payload.Length);
			WriteInt(frame, 4, type);
			Buffer.BlockCopy(payload, 0, frame, 8, payload.Length);
			try
			{
				lock (mSendLock)
				{
					mStream.Write(frame, 0, frame.Length);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("socket: send of " + type + " failed: " + e.Message);
			}
		}

		// ---- the change messages NetReceiver reads when the player's state changes ----

		/// <summary>
		/// Adds (or takes) an item and sends the message for its new amount.
		/// </summary>
		public void Give(int itemId, double num)
		{
			Player.Add(itemId, num);
			switch (itemId)
			{
				case 1:
					Send(MsgType.S2C_HUMAN_GOLD_CHANGE, new DoubleValueProto { value = Player.Gold });
					break;
				case 2:
					Player.DiamondsSpent += Math.Max(0, -num);
					Send(MsgType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = Player.Diamonds });
					break;
				case 3:
					Send(MsgType.S2C_HUMAN_ENERGY_CHANGE, new EnergyChangeProto { energy = Player.Energy });
					break;
				default:
					Send(MsgType.S2C_ITEM_NUM_CHANGE, new VariableValueProto { id = itemId, value = (long)Player.Count(itemId) });
					break;
			}
		}

		/// <summary>
		/// Takes the cost if the player has it; false (and nothing taken) otherwise.
		/// </summary>
		public bool Spend(int itemId, double num)
		{
			if (num <= 0)
			{
				return true;
			}
			if (Player.Count(itemId) < num)
			{
				return false;
			}
			Give(itemId, -num);
			return true;
		}

		/// <summary>
		/// Adds experience and sends the player's level and experience.
		/// </summary>
		public MasterLevelUpProto GiveExp(double exp)
		{
			MasterLevelUpProto levelUp = new MasterLevelUpProto { oldLevel = Player.Level, oldExp = Player.Exp, increaseExp = exp };
			Player.AddExp(exp);
			levelUp.newLevel = Player.Level;
			levelUp.newExp = Player.Exp;
			levelUp.isLevelUp = levelUp.newLevel != levelUp.oldLevel;
			Send(MsgType.S2C_HUMAN_EXPERIENCE_CHANGE, new ExperienceChangeProto { lv = Player.Level, exp = Player.Exp, increaseExp = exp });
			return levelUp;
		}

		private bool ReadFully(byte[] buffer)
		{
			int offset = 0;
			while (offset < buffer.Length)
			{
				int read = mStream.Read(buffer, offset, buffer.Length - offset);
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
