// Stand-in for the game's server: the login server's HTTP paths and the game socket, on 127.0.0.1
// and ports from settings. Settings (environment variables): GAME_HOST (127.0.0.1),
// GAME_HTTP_PORT (8088), GAME_SOCKET_PORT (8089), GAME_PLAYER_FILE (player.json beside the program).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static string Host;
		public static int HttpPort;
		public static int SocketPort;
		public static string PlayerFile;

		public static void Main(string[] args)
		{
			Host = Setting("GAME_HOST", "127.0.0.1");
			HttpPort = int.Parse(Setting("GAME_HTTP_PORT", "8088"));
			SocketPort = int.Parse(Setting("GAME_SOCKET_PORT", "8089"));
			PlayerFile = Setting("GAME_PLAYER_FILE", Path.Combine(AppContext.BaseDirectory, "player.json"));

			LoginHttp http = new LoginHttp();
			http.Start();

			TcpListener listener = new TcpListener(IPAddress.Parse(Host), SocketPort);
			listener.Start();
			Console.WriteLine("GameServer: http://" + Host + ":" + HttpPort + "/ and game socket " + Host + ":" + SocketPort + ", player " + PlayerFile);
			while (true)
			{
				TcpClient tcp = listener.AcceptTcpClient();
				Console.WriteLine("socket: client came");
				Session session = new Session(tcp);
				Thread thread = new Thread(session.Run);
				thread.IsBackground = true;
				thread.Start();
			}
		}

		private static string Setting(string name, string fallback)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? fallback : value;
		}
	}
}
