// Stand-in for the SMS gateways (stubs/SmsGateway): an HTTP server on its port (all addresses, any host
// name) that speaks the two protocols of the messaging code (AutoMess SendMessage) and keeps every message
// it is sent.
//   GET /sys_port/gateway/?id=&pwd=&to=&content=&time=       (吉信通; gb2312 values) replies "000/<n>",
//       or "-2/" wrong account, "-3/" wrong password, "-4/" missing value, "-5/" bad mobile number.
//   GET /webservice.asmx/mdsmssend?sn=&pwd=&mobile=&content=&rrid=   (久宁短信; UTF-8 values, pwd is the
//       upper-case MD5 of account + password) replies <string>rrid</string>, or <string>-2</string> wrong
//       account or password, <string>-6</string> missing value.
// Each request is appended to the messages file as one tab-separated line:
//   time, gateway, result, mobile, content.
// Usage: mono SmsGateway.exe <port> <account> <password> <messages file>
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace SmsGateway
{
    static class Program
    {
        static string account, password, messagesFile;
        static int sent;
        static readonly object fileLock = new object();

        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: SmsGateway.exe <port> <account> <password> <messages file>");
                return 2;
            }
            account = args[1];
            password = args[2];
            messagesFile = args[3];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("SmsGateway listening on port " + args[0]);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Handle(ctx);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            string query = ctx.Request.Url.Query.TrimStart('?');
            string reply;
            if (path.EndsWith("/sys_port/gateway"))
            {
                NameValueCollection q = HttpUtility.ParseQueryString(query, Encoding.GetEncoding("gb2312"));
                string code = Check(q["id"] == account, q["pwd"] == password, q["to"], q["content"], "-2", "-3", "-4", "-5");
                if (code == null)
                    code = "000";
                reply = code + "/" + (code == "000" ? (++sent).ToString() : "");
                Keep("吉信通", code, q["to"], q["content"]);
                Write(ctx, reply, "text/plain", Encoding.GetEncoding("gb2312"));
            }
            else if (path.EndsWith("/webservice.asmx/mdsmssend"))
            {
                NameValueCollection q = HttpUtility.ParseQueryString(query, Encoding.UTF8);
                bool ok = q["sn"] == account && q["pwd"] == Md5(account + password);
                string code = Check(ok, true, q["mobile"], q["content"], "-2", "-2", "-6", "-6");
                if (code == null)
                    code = string.IsNullOrEmpty(q["rrid"]) ? (++sent).ToString() : q["rrid"];
                Keep("久宁短信", code, q["mobile"], q["content"]);
                reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<string xmlns=\"http://tempuri.org/\">" + XmlEscape(code) + "</string>";
                Write(ctx, reply, "text/xml", Encoding.UTF8);
            }
            else
            {
                ctx.Response.StatusCode = 404;
            }
        }

        /// <summary>
        /// The error code for the request, or null when it can be sent.
        /// </summary>
        static string Check(bool accountOk, bool passwordOk, string mobiles, string content, string badAccount, string badPassword, string missing, string badMobile)
        {
            if (!accountOk) return badAccount;
            if (!passwordOk) return badPassword;
            if (string.IsNullOrEmpty(mobiles) || string.IsNullOrEmpty(content)) return missing;
            foreach (string m in mobiles.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!Regex.IsMatch(m.Trim(), @"^1\d{10}$")) return badMobile;
            }
            return null;
        }

        static void Keep(string gateway, string result, string mobile, string content)
        {
            string line = string.Join("\t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), gateway, result,
                (mobile ?? "").Replace("\t", " "), (content ?? "").Replace("\t", " ").Replace("\r", " ").Replace("\n", " "));
            lock (fileLock)
            {
                File.AppendAllText(messagesFile, line + Environment.NewLine, new UTF8Encoding(false));
            }
        }

        static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(s)))
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        static string XmlEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }

        static void Write(HttpListenerContext ctx, string text, string type, Encoding enc)
        {
            byte[] body = enc.GetBytes(text);
            ctx.Response.ContentType = type + "; charset=" + enc.WebName;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
