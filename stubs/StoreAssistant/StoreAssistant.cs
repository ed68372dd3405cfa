// Stand-in for the in-store assistant (the shop's till-side program that the scan-to-order service
// tells about new orders, paid bills and calls for the waiter). It answers every request on
// 127.0.0.1:<port> with "1" (online / received) and prints each request line, so a person or a test
// sees what the shop was told. Usage: mono StoreAssistant.exe <port> [<merchant no> <connection string>]...
// Like the assistant, it first writes the service's merchants file for the merchants given:
// EvmeTor.Food.bin in the folder issmst6 of the common application data folder (/usr/share/issmst6
// under Mono), Base64 of the JSON list [{key, connstr, state, remotePort}] that DatabaseInfoMgr reads,
// each merchant switched on and reached at this assistant's port.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StoreAssistant
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length % 2 == 0)
            {
                Console.Error.WriteLine("usage: StoreAssistant.exe <port> [<merchant no> <connection string>]...");
                return 2;
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            // The service calls the assistant of an MST shop as localhost.
            listener.Prefixes.Add("http://localhost:" + args[0] + "/");
            listener.Start();
            if (args.Length > 1)
            {
                JArray merchants = new JArray();
                for (int i = 1; i < args.Length; i += 2)
                    merchants.Add(new JObject { ["key"] = args[i], ["connstr"] = args[i + 1], ["state"] = true, ["remotePort"] = args[0] });
                string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "issmst6", "EvmeTor.Food.bin");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, Convert.ToBase64String(Encoding.UTF8.GetBytes(merchants.ToString())));
                Console.WriteLine("merchants written to " + file);
            }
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
