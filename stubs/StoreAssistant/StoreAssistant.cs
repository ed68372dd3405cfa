// Stand-in for the in-store assistant (the shop's till-side program that the scan-to-order service
// tells about new orders, paid bills and calls for the waiter). It answers every request on
// 127.0.0.1:<port> with "1" (online / received) and prints each request line, so a person or a test
// sees what the shop was told. Usage: mono StoreAssistant.exe <port>
using System;
using System.Net;
using System.Text;

namespace StoreAssistant
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: StoreAssistant.exe <port>");
                return 2;
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            // The service calls the assistant of an MST shop as localhost.
            listener.Prefixes.Add("http://localhost:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("store assistant on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                Console.WriteLine(ctx.Request.Url.PathAndQuery);
                byte[] body = Encoding.UTF8.GetBytes("1");
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }
    }
}
