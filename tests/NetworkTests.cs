/*
 * Checks the Client singleton's framing against a TcpListener on a loopback port. The test plays
 * the server, reading what the client sends and writing frames for it to receive. ReadFrame and
 * WriteFrame use the same 8-byte header, and FrameworkTests shares ReadFrame. WaitForMessage polls
 * Client.Instance.Receive, because incoming frames are queued rather than delivered by callback.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using lanmetia;
using ProjectL;
using ProjectL.Network;
using ProtoBuf;
using Xunit;

public class NetworkTests
{
	// Frame: 4-byte big-endian payload length, 4-byte big-endian message number, payload.
	internal static byte[] ReadFrame(NetworkStream stream, out int type)
	{
		byte[] header = ReadExactly(stream, 8);
		// Bytes are combined most significant first. For example, 00 00 01 02 gives 258.
		int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
		type = (header[4] << 24) | (header[5] << 16) | (header[6] << 8) | header[7];
		return ReadExactly(stream, length);
	}

	static byte[] ReadExactly(NetworkStream stream, int count)
	{
		byte[] buffer = new byte[count];
		int offset = 0;
		// Read may return fewer bytes than asked, so the loop repeats until the count is filled. A
		// result of 0 means the peer closed mid-frame.
		while (offset < count)
		{
			int read = stream.Read(buffer, offset, count - offset);
			Assert.True(read > 0, "connection ended inside a frame");
			offset += read;
		}
		return buffer;
	}

	static void WriteFrame(NetworkStream stream, int type, object contract)
	{
		MemoryStream ms = new MemoryStream();
		Serializer.NonGeneric.Serialize(ms, contract);
		byte[] payload = ms.ToArray();
		byte[] frame = new byte[8 + payload.Length];
		int[] header = { payload.Length, type };
		for (int i = 0; i < 8; i++)
		{
			// Byte i comes from header word i/4, shifted so bytes 0 to 3 hold the length and bytes
			// 4 to 7 the type, most significant first. For example, a length of 258 is written as
			// 00 00 01 02.
			frame[i] = (byte)(header[i / 4] >> (8 * (3 - i % 4)));
		}
		payload.CopyTo(frame, 8);
		stream.Write(frame, 0, frame.Length);
	}

	static ProtoMessage WaitForMessage()
	{
		DateTime deadline = DateTime.UtcNow.AddSeconds(5);
		ProtoMessage msg;
		// Receive returns null while nothing is queued, so this polls every 10 ms for up to 5 s.
		while ((msg = Client.Instance.Receive()) == null)
		{
			Assert.True(DateTime.UtcNow < deadline, "no message arrived");
			Thread.Sleep(10);
		}
		return msg;
	}

	[Fact]
	public void ClientSendsAndReceivesFramedMessages()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		try
		{
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Assert.True(Client.Instance.Connect("127.0.0.1", port));
			using (TcpClient server = listener.AcceptTcpClient())
			{
				NetworkStream stream = server.GetStream();

				// A request arrives under its number with its contract; one without payload as a bare header.
				IntIntProto request = new IntIntProto();
				request.intValue1 = 12;
				request.intValue2 = 3;
				Client.Instance.Send(MsgType.C2S_STAGE_ENTER, request);
				Client.Instance.Send(MsgType.C2S_HEARTBEAT);
				int type;
				IntIntProto enter = Serializer.Deserialize<IntIntProto>(new MemoryStream(ReadFrame(stream, out type)));
				Assert.Equal(MsgType.C2S_STAGE_ENTER, type);
				Assert.Equal(12, enter.intValue1);
				Assert.Equal(3, enter.intValue2);
				// The heartbeat frame has length 0, so ReadFrame returns an empty array.
				Assert.Empty(ReadFrame(stream, out type));
				Assert.Equal(MsgType.C2S_HEARTBEAT, type);

				// What the server sends is queued and decoded the way NetReceiver decodes it.
				Assert.Null(Client.Instance.Receive());
				StringValueProto notice = new StringValueProto();
				notice.value = "hello";
				WriteFrame(stream, MsgType.S2C_LOGIN_NOTICE, notice);
				ProtoMessage msg = WaitForMessage();
				Assert.Equal(MsgType.S2C_LOGIN_NOTICE, msg.Type);
				Assert.Equal("hello", Client.Instance.DeserializeMsg<StringValueProto>(msg).value);
			}

			// The server ending the connection is reported once, as SERVER_DISCONNECTED.
			Assert.Equal(MsgType.SERVER_DISCONNECTED, WaitForMessage().Type);
			// The short sleep gives a second disconnect message time to appear, and the next line
			// checks that none does.
			Thread.Sleep(50);
			Assert.Null(Client.Instance.Receive());
		}
		finally
		{
			Client.Instance.Close();
			listener.Stop();
		}
	}
}
