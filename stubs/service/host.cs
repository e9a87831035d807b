// Stands in for xsp4, the web server that should host JMPimService.asmx: Debian's xsp4 4.2 does not start
// under Mono 6.8 (its Server class needs Mono.Security.Protocol.Tls, which Mono.Security no longer has).
// This hosts the web folder with ASP.NET on an HttpListener. Usage: mono host.exe <web folder> <port>...
// (host.exe sits in <web folder>/bin).
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

public class Host : MarshalByRefObject
{
	static void Main(string[] a)
	{
		Host h = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Path.GetFullPath(a[0]));
		h.Listen(a);
	}

	public void Listen(string[] a)
	{
		HttpListener l = new HttpListener();
		for (int i = 1; i < a.Length; i++)
		{
			l.Prefixes.Add("http://127.0.0.1:" + a[i] + "/");
			l.Prefixes.Add("http://www.service.example:" + a[i] + "/");
		}
		l.Start();
		Console.WriteLine("listening");
		while (true)
			HttpRuntime.ProcessRequest(new Request(l.GetContext()));
	}
}

class Request : SimpleWorkerRequest
{
	HttpListenerContext c;
	byte[] body;
	MemoryStream output = new MemoryStream();

	public Request(HttpListenerContext c) : base(c.Request.Url.AbsolutePath.TrimStart('/'), c.Request.Url.Query.TrimStart('?'), null)
	{
		this.c = c;
		MemoryStream m = new MemoryStream();
		c.Request.InputStream.CopyTo(m);
		body = m.ToArray();
	}

	public override string GetHttpVerbName() { return c.Request.HttpMethod; }
	public override string GetKnownRequestHeader(int i) { return c.Request.Headers[GetKnownRequestHeaderName(i)]; }
	public override string GetUnknownRequestHeader(string name) { return c.Request.Headers[name]; }
	public override byte[] GetPreloadedEntityBody() { return body; }
	public override bool IsEntireEntityBodyIsPreloaded() { return true; }
	public override void SendStatus(int code, string text) { c.Response.StatusCode = code; }
	public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }

	public override void SendKnownResponseHeader(int i, string value)
	{
		if (i == HeaderContentType)
			c.Response.ContentType = value;
	}

	public override void FlushResponse(bool finalFlush)
	{
		if (finalFlush)
		{
			c.Response.ContentLength64 = output.Length;
			output.WriteTo(c.Response.OutputStream);
			c.Response.Close();
		}
	}

	public override void EndOfRequest() { }
}
