// The example's own small ASP.NET host: Debian's xsp4 does not start under Mono 6.8.
// An HttpListener on 127.0.0.1 hands each request to an ASP.NET application domain
// (ApplicationHost + SimpleWorkerRequest) and serves the parts' scripts and images itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

/// <summary>
/// Program fills the static root and site before it accepts any request; the pool threads that run
/// Handle and StaticFile only read them.
/// </summary>
public class Program
{
	static string root, site;

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
		// site is one level above the executable's folder and root one level above that; e.g. base
		// /x/example/bin/ gives site /x/example and root /x.
		site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
		root = Path.GetFullPath(Path.Combine(site, ".."));
		// Creates a new application domain rooted at site and returns a proxy to a Host made
		// there, so each Process call crosses into that domain.
		Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site);
		HttpListener listener = new HttpListener();
		// Listens on the loopback address only.
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("Serving " + site + " at http://127.0.0.1:" + port + "/");
		while (true)
		{
			// GetContext blocks until the next request. Each request goes to the thread pool so a
			// slow one doesn't hold up accepting. context is declared inside the loop, so every
			// delegate captures its own.
			HttpListenerContext context = listener.GetContext();
			ThreadPool.QueueUserWorkItem(delegate { Handle(host, context); });
		}
	}

	static void Handle(Host host, HttpListenerContext context)
	{
		HttpListenerRequest req = context.Request;
		HttpListenerResponse res = context.Response;
		try
		{
			string path = req.Url.AbsolutePath;
			string file = StaticFile(path);
			byte[] body;
			if (file != null)
			{
				body = File.ReadAllBytes(file);
				// Only .js and .gif get their own content types; StaticFile returns no other kind.
				res.ContentType = file.EndsWith(".js") ? "text/javascript" : file.EndsWith(".gif") ? "image/gif" : "application/octet-stream";
			}
			else
			{
				// An empty array rather than null, since Request reports the body's length as
				// Content-Length.
				byte[] input = new byte[0];
				if (req.HasEntityBody)
				{
					MemoryStream ms = new MemoryStream();
					req.InputStream.CopyTo(ms);
					input = ms.ToArray();
				}
				int status;
				string[] headers;
				// The leading "/" and "?" are stripped because SimpleWorkerRequest takes an
				// application-relative page and a bare query string.
				body = host.Process(req.HttpMethod, path.TrimStart('/'), req.Url.Query.TrimStart('?'), req.ContentType, input, out status, out headers);
				res.StatusCode = status;
				// headers holds name, value, name, value...; the i + 1 test stops at a trailing
				// name with no value.
				for (int i = 0; i + 1 < headers.Length; i += 2)
				{
					// The length is always set from the buffered body below, so the application's
					// own value is dropped.
					if (string.Compare(headers[i], "Content-Length", true) == 0) continue;
					if (string.Compare(headers[i], "Content-Type", true) == 0) res.ContentType = headers[i + 1];
					else res.AddHeader(headers[i], headers[i + 1]);
				}
			}
			// The whole body is in memory, so its length is known before writing starts.
			res.ContentLength64 = body.Length;
			res.OutputStream.Write(body, 0, body.Length);
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
			try
			{
				res.StatusCode = 500;	// throws once the headers are sent, e.g. when the client went away mid-body
				res.Close();
			}
			catch (Exception)
			{
				res.Abort();
			}
			return;
		}
		// Reached only on success; the catch block has already closed or aborted the response
		// itself.
		res.Close();
	}

	// Images under the site, and /ig_scripts/<name> and /ig_images/<name> from the parts' scripts/ and images/ folders
	static string StaticFile(string path)
	{
		// The leading "/" is trimmed because Path.Combine would otherwise take the URL path as
		// absolute and drop site; "/img/a.gif" maps to site/img/a.gif, but only .gif files are
		// served from here.
		string own = Path.Combine(site, path.TrimStart('/'));
		if (path.EndsWith(".gif") && File.Exists(own)) return own;
		string[] kinds = { "/ig_scripts/", "/ig_images/" };
		for (int k = 0; k < kinds.Length; k++)
		{
			if (!path.StartsWith(kinds[k])) continue;
			// Only the file name is kept, so /ig_scripts/a/b.js looks for b.js.
			string name = Path.GetFileName(path);
			// The first matching folder under root that has the file wins, in the order
			// GetDirectories returns.
			foreach (string part in Directory.GetDirectories(root, "Infragistics.WebUI.*"))
			{
				string file = Path.Combine(Path.Combine(part, kinds[k].Trim('/') == "ig_scripts" ? "scripts" : "images"), name);
				if (File.Exists(file)) return file;
			}
		}
		// null tells Handle to pass the request to ASP.NET.
		return null;
	}
}

/// <summary>
/// Created inside the ASP.NET application domain; Process runs one request to completion and hands
/// back its status, headers and body.
/// </summary>
public class Host : MarshalByRefObject
{
	public byte[] Process(string verb, string page, string query, string contentType, byte[] body, out int status, out string[] headers)
	{
		MemoryStream output = new MemoryStream();
		StreamWriter writer = new StreamWriter(output);
		Request request = new Request(page, query, writer, verb, contentType, body);
		HttpRuntime.ProcessRequest(request);
		// Waits for EndOfRequest, which sets Done, so status, headers and output are complete
		// before they are read; the writer is then flushed so buffered text reaches output.
		request.Done.WaitOne();
		writer.Flush();
		status = request.Status;
		headers = request.Headers.ToArray();
		return output.ToArray();
	}

	/// <summary>
	/// A null lifetime service gives the remote Host an unlimited lease, so the proxy in Main keeps
	/// working however long the server runs.
	/// </summary>
	public override object InitializeLifetimeService()
	{
		return null;
	}
}

/// <summary>
/// Gives ASP.NET the request's verb, content type and preloaded body, and records the status and
/// headers it sends back instead of writing them anywhere.
/// </summary>
public class Request : SimpleWorkerRequest
{
	readonly string verb, contentType;
	readonly byte[] body;
	public readonly ManualResetEvent Done = new ManualResetEvent(false);
	/// <summary>
	/// Flat name/value pairs in the order sent; Handle reads them back two at a time.
	/// </summary>
	public readonly List<string> Headers = new List<string>();
	/// <summary>
	/// Stays 200 unless SendStatus is called.
	/// </summary>
	public int Status = 200;

	public Request(string page, string query, TextWriter output, string verb, string contentType, byte[] body)
		: base(page, query, output)
	{
		this.verb = verb;
		this.contentType = contentType;
		this.body = body;
	}

	public override string GetHttpVerbName() { return this.verb; }
	public override byte[] GetPreloadedEntityBody() { return this.body; }
	/// <summary>
	/// The whole body is already in memory, so the runtime reads nothing more from a stream.
	/// </summary>
	public override bool IsEntireEntityBodyIsPreloaded() { return true; }

	public override string GetKnownRequestHeader(int index)
	{
		if (index == HeaderContentType) return this.contentType;
		// body must not be null here, which is why Handle always passes an array.
		if (index == HeaderContentLength) return this.body.Length.ToString();
		return base.GetKnownRequestHeader(index);
	}

	public override void SendStatus(int statusCode, string statusDescription) { this.Status = statusCode; }
	/// <summary>
	/// Known headers arrive as an index, so their names are looked up; Handle can then match them
	/// by name.
	/// </summary>
	public override void SendKnownResponseHeader(int index, string value) { this.Headers.Add(GetKnownResponseHeaderName(index)); this.Headers.Add(value); }
	public override void SendUnknownResponseHeader(string name, string value) { this.Headers.Add(name); this.Headers.Add(value); }
	/// <summary>
	/// Done is set only after the base end-of-request work, releasing the wait in Process.
	/// </summary>
	public override void EndOfRequest() { base.EndOfRequest(); this.Done.Set(); }
}
