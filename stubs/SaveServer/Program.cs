// Stand-in for the save-upload server GameForm.SendSaveData posts to: an HTTP listener on 127.0.0.1
// that stores each posted part (save.php?...&file=F&index=I&date=(D)) as the file D_F_I.bin.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

public static class SaveServer
{
	// Arguments: port (8765, where main.NetSystem.SP_OUT_URL points) and the folder for the parts (./saves).
	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
		string dir = args.Length > 1 ? args[1] : "saves";
		Start(port, dir);
		Console.WriteLine("listening on http://127.0.0.1:" + port + "/, storing parts in " + Path.GetFullPath(dir) + "; Ctrl+C stops");
		System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
	}

	// Serves until the listener is stopped.
	public static HttpListener Start(int port, string dir)
	{
		Directory.CreateDirectory(dir);
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(() => {
			while (listener.IsListening) {
				HttpListenerContext c;
				try {
					c = listener.GetContext();
				} catch (HttpListenerException) {
					return;
				} catch (ObjectDisposedException) {
					return;
				}
				Store(c, dir);
			}
		});
		return listener;
	}

	static void Store(HttpListenerContext c, string dir)
	{
		var q = c.Request.QueryString;
		string name = Regex.Replace(q["date"] + "_" + q["file"] + "_" + q["index"], "[^0-9A-Za-z._()-]", "_") + ".bin";
		using (FileStream f = File.Create(Path.Combine(dir, name)))
			c.Request.InputStream.CopyTo(f);
		c.Response.StatusCode = 200;
		c.Response.Close();
	}
}
