// Stand-in for the game's update server (the web server the update state asks for the update control
// and the server list): a small HTTP server on this machine that answers GET /name/ with the file
// name.xml of its folder and 404 for anything else (so no patch file list is offered).
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

public static class UpdateServer
{
	static HttpListener s_listener;

	// prefix: e.g. "http://127.0.0.1:8080/"; folder: where the answered files lie (default: UpdateServer/
	// beside the program).
	public static void Start(string prefix, string folder = null)
	{
		if (s_listener != null) return;
		folder = folder ?? Path.Combine(AppContext.BaseDirectory, "UpdateServer");
		s_listener = new HttpListener();
		s_listener.Prefixes.Add(prefix);
		s_listener.Start();
		HttpListener listener = s_listener;
		Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				string name = ctx.Request.Url.AbsolutePath.Trim('/');
				string file = Path.Combine(folder, name + ".xml");
				byte[] body = name.Length > 0 && name.IndexOf('/') < 0 && File.Exists(file) ? File.ReadAllBytes(file) : null;
				ctx.Response.StatusCode = body != null ? 200 : 404;
				if (body != null)
				{
					ctx.Response.ContentType = "text/xml; charset=utf-8";
					ctx.Response.OutputStream.Write(body, 0, body.Length);
				}
				ctx.Response.Close();
			}
		});
	}

	public static void Stop()
	{
		if (s_listener == null) return;
		s_listener.Close();
		s_listener = null;
	}
}
