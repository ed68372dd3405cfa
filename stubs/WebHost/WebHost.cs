// Stand-in for the web server (IIS / xsp4, which crashes on this Mono): hosts one ASP.NET
// application from a folder through System.Web's ApplicationHost and serves it over HttpListener
// on 127.0.0.1. It does the host's part only; the site itself (Web.config, Global.asax, pages, bin/)
// is the project's. Usage: mono WebHost.exe <port> <physicalDir> [virtualDir]
// WebHost.exe must also stand in <physicalDir>/bin (the application domain loads it from there).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: WebHost.exe <port> <physicalDir> [virtualDir]");
                return 2;
            }
            _vdir = args.Length > 2 ? args[2] : "/";
            _pdir = Path.GetFullPath(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + args[0] + _vdir);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private static string _vdir, _pdir;
        private static AppHost _host;
        private static readonly object _gate = new object();

        /// <summary>The application's domain; ASP.NET unloads it when bin/ or Web.config changes, and it is made anew.</summary>
        private static AppHost Host(bool renew)
        {
            lock (_gate)
            {
                if (_host == null || renew)
                    _host = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), _vdir, _pdir);
                return _host;
            }
        }

        private static void Serve(HttpListenerContext ctx)
        {
            try
            {
                HttpListenerRequest rq = ctx.Request;
                List<string> headers = new List<string>();
                foreach (string key in rq.Headers.AllKeys) { headers.Add(key); headers.Add(rq.Headers[key]); }
                MemoryStream body = new MemoryStream();
                rq.InputStream.CopyTo(body);
                string[] respHeaders;
                int status;
                byte[] resp;
                try
                {
                    resp = Host(false).Process(rq.HttpMethod, rq.Url.AbsolutePath, rq.Url.Query.TrimStart('?'),
                        rq.ProtocolVersion.ToString(), headers.ToArray(), body.ToArray(),
                        rq.RemoteEndPoint.Address.ToString(), rq.Url.Host, rq.LocalEndPoint.Port, out status, out respHeaders);
                }
                catch (AppDomainUnloadedException)
                {
                    resp = Host(true).Process(rq.HttpMethod, rq.Url.AbsolutePath, rq.Url.Query.TrimStart('?'),
                        rq.ProtocolVersion.ToString(), headers.ToArray(), body.ToArray(),
                        rq.RemoteEndPoint.Address.ToString(), rq.Url.Host, rq.LocalEndPoint.Port, out status, out respHeaders);
                }
                ctx.Response.StatusCode = status;
                for (int i = 0; i + 1 < respHeaders.Length; i += 2)
                {
                    if (string.Equals(respHeaders[i], "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                    if (string.Equals(respHeaders[i], "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) continue;
                    ctx.Response.Headers.Add(respHeaders[i], respHeaders[i + 1]);
                }
                ctx.Response.ContentLength64 = resp.Length;
                ctx.Response.OutputStream.Write(resp, 0, resp.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { ctx.Response.StatusCode = 500; } catch { }
            }
            finally
            {
                try { ctx.Response.Close(); } catch { }
            }
        }
    }

    /// <summary>Lives in the application's domain and runs each request through HttpRuntime.</summary>
    public class AppHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public byte[] Process(string verb, string path, string query, string protocol, string[] headers, byte[] body,
            string remote, string serverName, int port, out int status, out string[] respHeaders)
        {
            Request wr = new Request(verb, path, query, protocol, headers, body, remote, serverName, port);
            HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            status = wr.Status;
            respHeaders = wr.ResponseHeaders.ToArray();
            return wr.Output.ToArray();
        }
    }

    public class Request : SimpleWorkerRequest
    {
        private readonly string _verb, _path, _query, _protocol, _remote, _serverName;
        private readonly int _port;
        private readonly string[] _headers;
        private readonly byte[] _body;
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        public readonly MemoryStream Output = new MemoryStream();
        public readonly List<string> ResponseHeaders = new List<string>();
        public int Status = 200;

        public Request(string verb, string path, string query, string protocol, string[] headers, byte[] body, string remote, string serverName, int port)
            : base(path, query, TextWriter.Null)
        {
            _verb = verb; _path = path; _query = query; _protocol = protocol; _headers = headers; _body = body; _remote = remote;
            _serverName = serverName; _port = port;
        }

        public override string GetHttpVerbName() { return _verb; }
        public override string GetUriPath() { return _path; }
        public override string GetFilePath() { return _path; }
        public override string GetPathInfo() { return string.Empty; }
        public override string GetFilePathTranslated()
        {
            string rel = _path.Substring(Math.Min(_path.Length, HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/').Length)).TrimStart('/');
            return Path.Combine(HttpRuntime.AppDomainAppPath, rel.Replace('/', Path.DirectorySeparatorChar));
        }
        public override string GetRawUrl() { return string.IsNullOrEmpty(_query) ? _path : _path + "?" + _query; }
        public override string GetQueryString() { return _query; }
        public override string GetHttpVersion() { return "HTTP/" + _protocol; }
        public override string GetRemoteAddress() { return _remote; }
        public override string GetLocalAddress() { return "127.0.0.1"; }
        // Request.Url is built from these: the host the client named and the port it reached.
        public override string GetServerName() { return _serverName; }
        public override int GetLocalPort() { return _port; }

        private string Header(string name)
        {
            for (int i = 0; i + 1 < _headers.Length; i += 2)
                if (string.Equals(_headers[i], name, StringComparison.OrdinalIgnoreCase)) return _headers[i + 1];
            return null;
        }

        public override string GetKnownRequestHeader(int index) { return Header(GetKnownRequestHeaderName(index)); }
        public override string GetUnknownRequestHeader(string name) { return Header(name); }
        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> list = new List<string[]>();
            for (int i = 0; i + 1 < _headers.Length; i += 2)
                if (GetKnownRequestHeaderIndex(_headers[i]) < 0) list.Add(new[] { _headers[i], _headers[i + 1] });
            return list.ToArray();
        }
        public override byte[] GetPreloadedEntityBody() { return _body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
        public override void SendKnownResponseHeader(int index, string value) { ResponseHeaders.Add(GetKnownResponseHeaderName(index)); ResponseHeaders.Add(value); }
        public override void SendUnknownResponseHeader(string name, string value) { ResponseHeaders.Add(name); ResponseHeaders.Add(value); }
        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream fs = File.OpenRead(filename))
            {
                fs.Seek(offset, SeekOrigin.Begin);
                byte[] buf = new byte[length < 0 ? fs.Length - offset : length];
                int n = fs.Read(buf, 0, buf.Length);
                Output.Write(buf, 0, n);
            }
        }
        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { Done.Set(); }
    }
}
