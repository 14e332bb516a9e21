// Stand-in for UnityEngine (Unity's engine API): WWW downloads. Plain paths and file:// URLs are read at once;
// http(s) goes to this machine only (loopback hosts) through HttpClient. Written from the callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace UnityEngine
{
	public class WWW : IDisposable, IWaitable
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		readonly string m_Url;
		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		Task<Result> task;
		Result done;

		class Result
		{
			public byte[] bytes = new byte[0];
			public string error;
			public Dictionary<string, string> headers = new Dictionary<string, string>();
		}

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, WWWForm form) : this(url, form != null ? form.data : null, form != null ? form.headers : null) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			m_Url = url;
			if (string.IsNullOrEmpty(url))
			{
				done = new Result { error = "<url> is empty" };
				return;
			}
			Uri uri;
			bool isHttp = Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
			if (!isHttp)
			{
				done = ReadFile(url);
				return;
			}
			// Only loopback hosts are fetched in this stub; any other http or https host fails at
			// once with this error, whereas Unity's WWW downloads from any reachable host.
			if (!IsThisMachine(uri))
			{
				done = new Result { error = "Cannot resolve destination host" };
				return;
			}
			task = Request(uri, postData, headers, cancel.Token);
		}

		static bool IsThisMachine(Uri uri)
		{
			if (uri.IsLoopback) return true;
			IPAddress ip;
			return IPAddress.TryParse(uri.Host, out ip) && IPAddress.IsLoopback(ip);
		}

		// A plain path, or a file:// URL (escapes undone).
		static string LocalPath(string url)
		{
			if (!url.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) return url;
			string p = url.Substring(5);
			while (p.StartsWith("//")) p = p.Substring(1);
			p = Uri.UnescapeDataString(p);
			if (p.Length > 2 && p[0] == '/' && p[2] == ':') p = p.Substring(1);
			return p;
		}

		static Result ReadFile(string url)
		{
			string path = LocalPath(url);
			try
			{
				return new Result { bytes = File.ReadAllBytes(path) };
			}
			catch (Exception)
			{
				return new Result { error = "Couldn't open file " + path };
			}
		}

		static async Task<Result> Request(Uri uri, byte[] postData, Dictionary<string, string> headers, CancellationToken token)
		{
			Result r = new Result();
			try
			{
				HttpRequestMessage msg = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri);
				string contentType = "application/x-www-form-urlencoded";
				if (headers != null)
				{
					foreach (KeyValuePair<string, string> h in headers)
					{
						if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value;
						else msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				}
				if (postData != null)
				{
					msg.Content = new ByteArrayContent(postData);
					msg.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
				}
				using (HttpResponseMessage resp = await http.SendAsync(msg, token).ConfigureAwait(false))
				{
					r.bytes = await resp.Content.ReadAsByteArrayAsync(token).ConfigureAwait(false);
					r.headers["STATUS"] = "HTTP/" + resp.Version + " " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
					foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) r.headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers) r.headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					if (!resp.IsSuccessStatusCode) r.error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
				}
			}
			catch (OperationCanceledException)
			{
				r.error = token.IsCancellationRequested ? "Request aborted" : "Request timeout";
			}
			catch (Exception e)
			{
				r.error = e.Message;
			}
			return r;
		}

		Result Done
		{
			get
			{
				if (done == null && task != null && task.IsCompleted) done = task.Result;
				return done;
			}
		}

		// Waits for a pending request (as Unity does when a result is read before it is done).
		Result Wait()
		{
			if (Done == null) task.Wait();
			return Done;
		}

		public string url { get { return m_Url; } }
		public bool isDone { get { return Done != null; } }
		/// <summary>
		/// Progress only ever reads 0 or 1 here, unlike Unity, which reports the fraction
		/// downloaded so far.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		bool IWaitable.keepWaiting { get { return !isDone; } }

		public string error { get { return Wait().error; } }
		public byte[] bytes { get { return Wait().bytes; } }
		public Dictionary<string, string> responseHeaders { get { return Wait().headers; } }

		public string text
		{
			get
			{
				byte[] b = bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}

		// Bundles can't be opened here: a fetched one stands for missing art (see AssetBundle).
		public AssetBundle assetBundle { get { return Wait().error == null ? new AssetBundle(m_Url.EndsWith(".unity")) : null; } }

		// A texture of the image's size (PNG or JPEG header); 8x8 when the data is no image, as in Unity.
		public Texture2D texture
		{
			get
			{
				byte[] b = bytes;
				int w = 8, h = 8;
				if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
				{
					w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
					h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
				}
				else if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
				{
					for (int i = 2; i + 8 < b.Length; )
					{
						if (b[i] != 0xFF) { i++; continue; }
						byte m = b[i + 1];
						int len = (b[i + 2] << 8) | b[i + 3];
						if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
						{
							h = (b[i + 5] << 8) | b[i + 6];
							w = (b[i + 7] << 8) | b[i + 8];
							break;
						}
						i += 2 + len;
					}
				}
				// Only the size comes from the header and no pixels are decoded into the texture,
				// unlike Unity, which loads the image data itself.
				return new Texture2D(w, h);
			}
		}

		public void Dispose()
		{
			if (done == null && task != null) cancel.Cancel();
		}

		public static string EscapeURL(string s) { return s == null ? null : HttpUtility.UrlEncode(s, Encoding.UTF8); }
		public static string UnEscapeURL(string s) { return s == null ? null : HttpUtility.UrlDecode(s, Encoding.UTF8); }
	}
}
