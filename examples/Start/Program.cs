// The start program: does the engine's part for the game's scripts and no more. It points the
// game's server addresses at GAME_HOST (default 127.0.0.1) and GAME_HTTP_PORT (default 8088),
// registers the scenes, loads the start scene and runs frames at about 30 a second. Lines typed on
// standard input stand in for touch and screen, run in order between frames:
//   click <object path> [<handler>]  NGUI's click on the object; the handler (the method the scene
//                                    binds that button to) runs on the object's or its nearest
//                                    ancestor's script that has it
//   type <object path> <text>        sets the text field's (UIInput) value
//   send <object path> <method> [<text>]  the platform's message to a script (UnitySendMessage),
//                                    as the login SDK sends "CX_LoginEvent" to Global
//   screen                           prints what is shown: each active object with a text, sprite,
//                                    text field, bar's fill or click target, and the handlers on it
//   wait <seconds>                   lets frames run before the next line
//   quit
// An object path is "Root/child/child" as GameObject.Find takes it (active objects only); put it in
// double quotes when a name has a space. A line whose object isn't shown yet waits for it up to
// 10 seconds. The program ends at quit, when the game quits, or when the input has ended, its
// lines have run and a second has passed.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

static class Program
{
	const float FrameTime = 1f / 30f;
	const int LineTimeoutFrames = 300;
	const int EndFrames = 30;
	const int StartFrames = 5;

	static readonly ConcurrentQueue<string> input = new ConcurrentQueue<string>();
	static volatile bool inputEnded;
	static string line;
	static int lineFrames;
	static int waitFrames;

	static int Main()
	{
		Console.OutputEncoding = Encoding.UTF8;
		string host = Environment.GetEnvironmentVariable("GAME_HOST");
		string port = Environment.GetEnvironmentVariable("GAME_HTTP_PORT");
		PointAddresses(string.IsNullOrEmpty(host) ? "127.0.0.1" : host, string.IsNullOrEmpty(port) ? 8088 : int.Parse(port));
		// No asset bundles here: the interface comes from the scenes and Resources, as in the editor.
		GameDefine.assetbundleMode = false;

		Scenes.Register();
		Application.LoadLevel(GameDefine.START_SCENE);

		Thread reader = new Thread(ReadInput);
		reader.IsBackground = true;
		reader.Start();

		int frames = 0;
		int idleFrames = 0;
		Stopwatch clock = new Stopwatch();
		while (!Engine.QuitRequested)
		{
			clock.Restart();
			try
			{
				Engine.RunFrame(FrameTime);
				Scenes.AfterFrame();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("Exception: " + e);
			}
			// Touches count once the start scene's scripts have started, as on the first drawn frame.
			if (++frames >= StartFrames && !RunLines()) break;
			bool idle = inputEnded && line == null && waitFrames == 0 && input.IsEmpty;
			idleFrames = idle ? idleFrames + 1 : 0;
			if (idleFrames >= EndFrames) break;
			int rest = (int)(FrameTime * 1000f - clock.ElapsedMilliseconds);
			if (rest > 0) Thread.Sleep(rest);
		}
		Console.Out.Flush();
		// The game's socket may hold threads open; the engine ends the process.
		Environment.Exit(0);
		return 0;
	}

	// GameDefine's addresses are static fields computed once from HOST and PORT.
	static void PointAddresses(string host, int port)
	{
		GameDefine.HOST = host;
		GameDefine.PORT = port;
		string site = "http://" + host + ":" + port;
		GameDefine.LOGIN_ADDRESS = site + "/projectg_login/pc";
		GameDefine.COLLECT_ADDRESS = site + "/projectg_info";
		GameDefine.REGISTER_ADDRESS = site + "/register/tryRegister";
		GameDefine.BINDING_ADDRESS = site + "/register/tryRegisterAndBind";
		GameDefine.ResVersion_ADDRESS = site + "/ResVersion";
		GameDefine.ResList_ADDRESS = site + "/ResList";
		GameDefine.CHANGEPW_ADDRESS = site + "/register/resetPwd";
		GameDefine.IOS_ShuaBangStateADDRESS = site + "/SBZB";
	}

	static void ReadInput()
	{
		string s;
		while ((s = Console.In.ReadLine()) != null)
		{
			if (s.Trim().Length > 0) input.Enqueue(s.Trim());
		}
		inputEnded = true;
	}

	// Runs the queued lines in order until one has to wait; false at quit.
	static bool RunLines()
	{
		while (true)
		{
			if (waitFrames > 0)
			{
				waitFrames--;
				return true;
			}
			if (line == null)
			{
				if (!input.TryDequeue(out line)) return true;
				lineFrames = 0;
			}
			bool done;
			try
			{
				done = RunLine(line, lineFrames >= LineTimeoutFrames);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("Exception: " + e);
				done = true;
			}
			if (!done)
			{
				lineFrames++;
				return true;
			}
			string rest;
			if (Word(line, out rest) == "quit") return false;
			line = null;
		}
	}

	// Runs one line; false while its object isn't shown yet (and giveUp is false).
	static bool RunLine(string text, bool giveUp)
	{
		string rest;
		string command = Word(text, out rest);
		if (command == "quit") return true;
		if (command == "screen")
		{
			Echo(text);
			PrintScreen();
			return true;
		}
		if (command == "wait")
		{
			Echo(text);
			float seconds;
			if (float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) waitFrames = (int)(seconds / FrameTime);
			return true;
		}
		if (command != "click" && command != "type" && command != "send")
		{
			Console.WriteLine("? " + text + "   (click <path> [<handler>], type <path> <text>, send <path> <method> [<text>], screen, wait <seconds>, quit)");
			return true;
		}
		string path = Path(rest, out rest);
		GameObject go = GameObject.Find(path);
		if (go == null)
		{
			if (!giveUp) return false;
			Echo(text);
			Console.WriteLine("  no shown object " + path);
			return true;
		}
		Echo(text);
		if (command == "click")
		{
			UICamera.Click(go);
			if (rest.Length > 0) CallHandler(go, rest);
		}
		else if (command == "type")
		{
			UIInput[] inputs = go.GetComponents<UIInput>();
			if (inputs.Length == 0) Console.WriteLine("  no text field at " + path);
			else inputs[0].value = rest;
		}
		else
		{
			string method = Word(rest, out rest);
			go.SendMessage(method, rest.Length > 0 ? rest : null);
		}
		return true;
	}

	static void Echo(string text)
	{
		Console.WriteLine("> " + text);
	}

	static string Word(string text, out string rest)
	{
		text = text.Trim();
		int space = text.IndexOf(' ');
		rest = space < 0 ? string.Empty : text.Substring(space + 1).Trim();
		return space < 0 ? text : text.Substring(0, space);
	}

	static string Path(string text, out string rest)
	{
		if (text.StartsWith("\""))
		{
			int end = text.IndexOf('"', 1);
			if (end > 0)
			{
				rest = text.Substring(end + 1).Trim();
				return text.Substring(1, end - 1);
			}
		}
		return Word(text, out rest);
	}

	// As the bound button would: the handler on the object's script, or its nearest ancestor's, with
	// no arguments or the clicked object.
	static void CallHandler(GameObject go, string handler)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			foreach (MonoBehaviour b in t.gameObject.GetComponents<MonoBehaviour>())
			{
				MethodInfo m = Handler(b.GetType(), handler);
				if (m == null) continue;
				try
				{
					m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { go });
				}
				catch (TargetInvocationException e)
				{
					Console.Error.WriteLine("Exception: " + (e.InnerException ?? e));
				}
				return;
			}
		}
		Console.WriteLine("  no handler " + handler + " on " + go.name + " or above it");
	}

	static MethodInfo Handler(Type type, string name)
	{
		for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (m.Name != name) continue;
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 0 || (p.Length == 1 && p[0].ParameterType == typeof(GameObject))) return m;
			}
		}
		return null;
	}

	// The display's stand-in: each shown object with a text, sprite, text field, bar (its fill, as
	// a health bar shows it) or click target, and the click handlers its scripts have. A panel faded
	// out, an empty text or sprite show nothing.
	static void PrintScreen()
	{
		foreach (GameObject root in Engine.AllObjects) PrintObject(root, root.name);
	}

	static void PrintObject(GameObject go, string path)
	{
		if (!go.activeInHierarchy) return;
		foreach (UIPanel panel in go.GetComponents<UIPanel>())
		{
			if (panel.alpha <= 0f) return;
		}
		List<string> shown = new List<string>();
		bool target = false;
		List<string> handlers = new List<string>();
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is UILabel && !string.IsNullOrEmpty(((UILabel)c).text)) shown.Add("\"" + ((UILabel)c).text + "\"");
			else if (c is UISprite && !string.IsNullOrEmpty(((UISprite)c).spriteName)) shown.Add("sprite " + ((UISprite)c).spriteName);
			else if (c is UIInput) shown.Add("input \"" + ((UIInput)c).value + "\"");
			if (c is UIProgressBar) shown.Add("bar " + Math.Round(((UIProgressBar)c).value * 100f) + "%");
			if (c is UIToggle) shown.Add(((UIToggle)c).value ? "on" : "off");
			if (c is UIButton || c is UIToggle || c is Collider || c.GetType().Name == "UIEventListener") target = true;
			if (c is MonoBehaviour && c.GetType().Assembly != typeof(MonoBehaviour).Assembly) AddHandlers(c.GetType(), handlers);
		}
		if (target) shown.Add("[click]");
		if (handlers.Count > 0) shown.Add("[click " + string.Join(" | ", handlers) + "]");
		if (shown.Count > 0) Console.WriteLine(path + "  " + string.Join("  ", shown));
		foreach (Transform child in go.transform) PrintObject(child.gameObject, path + "/" + child.name);
	}

	// A screen script's button handlers: On...Click... methods (and the main screen's FadeTo...)
	// taking nothing or the clicked object.
	static void AddHandlers(Type type, List<string> handlers)
	{
		foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public))
		{
			bool onClick = m.Name.StartsWith("On") && m.Name.IndexOf("Cli", StringComparison.Ordinal) > 0 && m.Name != "OnClick";
			if (!onClick && !m.Name.StartsWith("FadeTo")) continue;
			if (handlers.Contains(m.Name) || Handler(type, m.Name) == null) continue;
			handlers.Add(m.Name);
		}
	}
}
