// Stand-in for the game's login server: the HTTP paths of GameDefine, with the JSON that
// NetworkSys and the account panels read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
	public class LoginHttp
	{
		// uid -> password of the accounts registered while the server runs; the socket login checks them.
		public static readonly Dictionary<string, string> Accounts = new Dictionary<string, string>();

		private static readonly JsonSerializerOptions sJson = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		private readonly HttpListener mListener = new HttpListener();

		public void Start()
		{
			mListener.Prefixes.Add("http://" + Program.Host + ":" + Program.HttpPort + "/");
			mListener.Start();
			Thread thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context = mListener.GetContext();
				try
				{
					Answer(context);
				}
				catch (Exception e)
				{
					Console.WriteLine("http: " + e.Message);
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			Dictionary<string, string> form = ReadForm(context.Request);
			Console.WriteLine("http: " + path);
			object reply;
			switch (path)
			{
				case "/projectg_login/pc":
					// NetworkSys.DisposeServersData: serverid and serverstatus are strings, serverport a number.
					// The first entry is the server the login screen offers; the list shown to choose
					// from is the rest (newest first). Both servers are this one socket and player.
					reply = new Dictionary<string, object>
					{
						{ "result", 0 },
						{ "notice", "" },
						{ "servers", new object[] { Server(1, "S1(Local)", 2), Server(2, "S2(Local)", 2), Server(1, "S1(Local)", 2) } },
					};
					break;
				case "/register/tryRegister":
				case "/register/tryRegisterAndBind":
					reply = Register(Get(form, "uid"), Get(form, "password"));
					break;
				case "/register/resetPwd":
					reply = ResetPassword(Get(form, "uid"), Get(form, "password"));
					break;
				case "/ResVersion":
					// 1: the client's resources are current, nothing to download.
					reply = new Dictionary<string, object> { { "result", 1 } };
					break;
				case "/ResList":
					// The list of resource files to download (NetworkSys.Res_DATA): none.
					reply = new object[0];
					break;
				case "/projectg_info":
					reply = new Dictionary<string, object> { { "result", 0 } };
					break;
				default:
					context.Response.StatusCode = 404;
					context.Response.Close();
					return;
			}
			byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply, sJson));
			context.Response.ContentType = "application/json; charset=utf-8";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		/// <summary>
		/// result 0 on success; otherwise error is the text the panel shows.
		/// </summary>
		private static object Register(string uid, string password)
		{
			lock (Accounts)
			{
				if (uid.Length == 0 || Accounts.ContainsKey(uid))
				{
					return new Dictionary<string, object> { { "result", 1 }, { "error", "账号已存在" } };
				}
				Accounts[uid] = password;
			}
			return new Dictionary<string, object> { { "result", 0 } };
		}

		private static object ResetPassword(string uid, string password)
		{
			lock (Accounts)
			{
				if (!Accounts.ContainsKey(uid))
				{
					return new Dictionary<string, object> { { "result", 1 }, { "error", "账号不存在" } };
				}
				Accounts[uid] = password;
			}
			return new Dictionary<string, object> { { "result", 0 } };
		}

		private static Dictionary<string, object> Server(int id, string name, int status)
		{
			return new Dictionary<string, object>
			{
				{ "serverid", id.ToString() },
				{ "serverip", Program.Host },
				{ "serverport", Program.SocketPort },
				{ "servername", name },
				{ "serverstatus", status.ToString() },
				{ "servermessage", "" },
			};
		}

		private static string Get(Dictionary<string, string> form, string key)
		{
			string value;
			return form.TryGetValue(key, out value) ? value : "";
		}

		private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			string text = request.Url.Query.TrimStart('?');
			if (request.HasEntityBody)
			{
				using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
				{
					text = reader.ReadToEnd();
				}
			}
			foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
				form[key] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
			}
			return form;
		}
	}
}
