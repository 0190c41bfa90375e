using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

/// <summary>
/// Plays the game as its user does: starts the server stand-in and the start program as processes
/// on free loopback ports, types the given lines into the program and gives back what it printed.
/// </summary>
static class GameRun
{
	/// <summary>A new account logs in, creates its character and reaches the main screen.</summary>
	public static readonly string[] NewAccount =
	{
		"click UIRoot/UIStart/loginPartPanel OnEnterBtnClick",
		"send Global CX_LoginEvent tester",
		"type UIRoot/UIStart/createCharPanel/NameInput Hero1",
		"click UIRoot/UIStart/createCharPanel OnStartBtnClick",
		"wait 3",
	};

	public static string Play(params string[] lines)
	{
		return PlayAs(null, lines);
	}

	// The server holds the player of playerFile (GAME_PLAYER_FILE), or of its own player.json.
	static string PlayAs(string playerFile, string[] lines)
	{
		string dir = AppContext.BaseDirectory;
		int httpPort = FreePort();
		int socketPort = FreePort();
		using (Process server = Run(dir, "GameServer.dll", httpPort, socketPort, playerFile))
		{
			try
			{
				using (Process game = Run(dir, "Start.dll", httpPort, socketPort, null))
				{
					Task<string> output = game.StandardOutput.ReadToEndAsync();
					Task<string> errors = game.StandardError.ReadToEndAsync();
					foreach (string line in lines) game.StandardInput.WriteLine(line);
					game.StandardInput.Close();
					if (!game.WaitForExit(120000)) game.Kill(true);
					return output.Result + errors.Result;
				}
			}
			finally
			{
				server.Kill(true);
			}
		}
	}

	/// <summary>Plays a new account to the main screen, then the given lines.</summary>
	public static string FromMainScreen(params string[] lines)
	{
		return Play(NewAccount.Concat(lines).ToArray());
	}

	/// <summary>As FromMainScreen, the server holding the player of the given file.</summary>
	public static string FromMainScreenAs(string playerFile, params string[] lines)
	{
		return PlayAs(playerFile, NewAccount.Concat(lines).ToArray());
	}

	/// <summary>What the screen showed at the n-th "screen" line (from 1; -1 the last).</summary>
	public static string Screen(string output, int n)
	{
		string[] shots = output.Split("> screen");
		string shot = shots[n < 0 ? shots.Length + n : n];
		int end = shot.IndexOf("\n> ", StringComparison.Ordinal);
		return end < 0 ? shot : shot.Substring(0, end);
	}

	/// <summary>The label's (first) number: "5,010", or 20 of "20/2,500".</summary>
	public static double Number(string screen, string path)
	{
		Match m = Regex.Match(screen, Regex.Escape(path) + "  \"([0-9,]+)");
		Assert.True(m.Success, path + " not shown in:\n" + screen);
		return double.Parse(m.Groups[1].Value.Replace(",", ""), CultureInfo.InvariantCulture);
	}

	/// <summary>A copy of the server's player.json with the test's changes, for FromMainScreenAs.</summary>
	public static string PlayerFile(Action<JsonNode> change)
	{
		JsonNode player = JsonNode.Parse(File.ReadAllText(Path.Combine(RepoFolder.Path, "stubs", "GameServer", "player.json")));
		change(player);
		string file = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N") + ".json");
		File.WriteAllText(file, player.ToJsonString());
		return file;
	}

	static Process Run(string dir, string dll, int httpPort, int socketPort, string playerFile)
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(dir, dll) + "\"");
		info.WorkingDirectory = RepoFolder.Path;
		info.RedirectStandardInput = true;
		info.RedirectStandardOutput = true;
		info.RedirectStandardError = true;
		info.UseShellExecute = false;
		info.Environment["GAME_HOST"] = "127.0.0.1";
		info.Environment["GAME_HTTP_PORT"] = httpPort.ToString();
		info.Environment["GAME_SOCKET_PORT"] = socketPort.ToString();
		if (playerFile != null) info.Environment["GAME_PLAYER_FILE"] = playerFile;
		Process process = Process.Start(info);
		if (dll == "GameServer.dll")
		{
			// Its line once both ports listen (a connection during HttpListener.Start can end it).
			ManualResetEventSlim listening = new ManualResetEventSlim();
			process.OutputDataReceived += (sender, e) =>
			{
				if (e.Data != null && e.Data.StartsWith("GameServer:")) listening.Set();
			};
			process.ErrorDataReceived += delegate { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			listening.Wait(10000);
		}
		return process;
	}

	internal static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}
}
