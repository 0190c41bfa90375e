// Stand-in for the Unity engine: WWW, a request over real HTTP (System.Net.Http); file:// URLs read the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task task;
		volatile bool done;
		byte[] data;
		string failure;
		AssetBundle bundle;

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers) { }

		public WWW(string url, byte[] postData) : this(url, postData, null) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			task = Task.Run(() => Fetch(url, postData, headers));
		}

		public string url { get; private set; }

		async Task Fetch(string address, byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				if (address.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					data = File.ReadAllBytes(new Uri(address).LocalPath);
					return;
				}
				HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, address);
				string contentType = "application/x-www-form-urlencoded";
				if (headers != null)
				{
					foreach (KeyValuePair<string, string> h in headers)
					{
						if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value;
						else request.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				}
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
				}
				using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
				{
					data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					Dictionary<string, string> received = new Dictionary<string, string>();
					foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers) received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					responseHeaders = received;
					if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				failure = e.InnerException != null ? e.InnerException.Message : e.Message;
				data = new byte[0];
			}
			finally
			{
				done = true;
			}
		}

		public bool isDone { get { return done; } }

		/// <summary>
		/// This is only 0 or 1 here, unlike Unity, which reports the download's progress in
		/// between.
		/// </summary>
		public float progress { get { return done ? 1f : 0f; } }

		public string error { get { return done ? failure : null; } }

		public byte[] bytes { get { return done ? data : new byte[0]; } }

		public string text { get { return done && data != null ? Encoding.UTF8.GetString(data) : ""; } }

		public Dictionary<string, string> responseHeaders { get; private set; } = new Dictionary<string, string>();

		// A blank placeholder bundle for what was fetched.
		public AssetBundle assetBundle
		{
			get
			{
				if (!done || failure != null) return null;
				if (bundle == null)
				{
					bundle = new AssetBundle();
					bundle.name = url.Substring(url.LastIndexOf('/') + 1);
				}
				return bundle;
			}
		}

		public void Dispose() { }
	}
}
