using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using EVMETOR.ESHOP5.PublicComponent;
using Newtonsoft.Json.Linq;

namespace WebApi.Tests
{
    /// <summary>
    /// A test's own login: a request with the header X-Test-Oper: operId|branchNo gets that operator's
    /// session, as a licensed back-office login would leave it. Only the tests' copy of the site
    /// registers this module.
    /// </summary>
    public class TestSession : IHttpModule
    {
        public void Init(HttpApplication app)
        {
            app.PostAcquireRequestState += (s, e) =>
            {
                string oper = app.Request.Headers["X-Test-Oper"];
                if (oper != null && app.Context.Session != null)
                {
                    string[] p = oper.Split('|');
                    GlobalContext.SetContext(new GlobalVar { OperId = p[0], OperName = p[0], LoginBranchNo = p[1], StockNo = p[1], TradeType = "3" });
                }
            };
        }

        public void Dispose() { }
    }

    /// <summary>
    /// The Web API site as a shop runs it: stubs/SqlServer (tests/Shared) with the db/ schema and the tests' seed data,
    /// the in-store assistant stand-in with merchants M01 and NORVANIX01, and a copy of 019_EVMETOR/site served by
    /// stubs/WebHost. The assistant writes the merchants file under Mono's common application data folder
    /// /usr/share, so it and the site run in a mount namespace of their own where /usr/share takes its writes
    /// into the test's temporary folder (an overlay).
    /// </summary>
    public sealed class WebApiSite : IDisposable
    {
        private readonly List<Process> _procs = new List<Process>();
        private readonly TestShared.SqlServerStub _db;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "webapi-" + Guid.NewGuid().ToString("N"));
        public readonly string BaseUrl, SiteDir, PaidFile, Eshop, Food, Norvanix;
        /// <summary>What the stand-ins and the host printed after starting, e.g. the assistant's requests.</summary>
        public readonly StringBuilder Output = new StringBuilder();
        public readonly CookieContainer Cookies = new CookieContainer();

        public WebApiSite()
        {
            string root = TestShared.SqlServerStub.Root;
            int webPort = TestShared.SqlServerStub.FreePort(), assistantPort = TestShared.SqlServerStub.FreePort();
            _db = new TestShared.SqlServerStub("issESHOP5");
            Eshop = _db.ConnectionString;
            Food = _db.ConnectionStringFor("Food01");
            Norvanix = _db.ConnectionStringFor("Norvanix01");
            string[] seed = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.sql")).Split(new[] { "-- FOOD", "-- NORVANIX" }, StringSplitOptions.None);
            Sql(Eshop, seed[0]);
            Sql(Food, seed[1]);
            Sql(Norvanix, seed[2]);

            // The namespace's root is the test's own user (unshare -r); issmst6 is made beforehand in the overlay's
            // upper folder, so that user may write in it.
            string upper = Path.Combine(_dir, "share"), work = Path.Combine(_dir, "work");
            Directory.CreateDirectory(Path.Combine(upper, "issmst6"));
            Directory.CreateDirectory(work);
            string mount = "mount -t overlay overlay -o lowerdir=/usr/share,upperdir=" + upper + ",workdir=" + work + " /usr/share";
            Process assistant = Start("unshare", "-rm sh -c " + Quote(mount + " && exec mono \\\"$@\\\"") + " sh "
                + Quote(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StoreAssistant.exe")) + " " + assistantPort
                + " M01 " + Quote(Food) + " NORVANIX01 " + Quote(Norvanix));

            SiteDir = Path.Combine(_dir, "site");
            Directory.CreateDirectory(Path.Combine(SiteDir, "bin"));
            string site = Path.Combine(root, "019_EVMETOR", "site");
            foreach (string f in Directory.GetFiles(Path.Combine(site, "bin")))
                File.Copy(f, Path.Combine(SiteDir, "bin", Path.GetFileName(f)));
            File.Copy(typeof(TestSession).Assembly.Location, Path.Combine(SiteDir, "bin", "WebApi.Tests.dll"));
            File.Copy(Path.Combine(site, "Global.asax"), Path.Combine(SiteDir, "Global.asax"));
            string config = File.ReadAllText(Path.Combine(site, "Web.config"));
            config = Regex.Replace(config, "(name=\"issESHOP5\" connectionString=\")[^\"]*", m => m.Groups[1].Value + Convert.ToBase64String(Encoding.ASCII.GetBytes(Eshop)));
            config = config.Replace("\"18090\"", "\"" + TestShared.SqlServerStub.FreePort() + "\"")
                .Replace("<system.web>", "<system.web><httpModules><add name=\"TestSession\" type=\"WebApi.Tests.TestSession, WebApi.Tests\" /></httpModules>");
            File.WriteAllText(Path.Combine(SiteDir, "Web.config"), config);

            PaidFile = Path.Combine(_dir, "paid.txt");
            File.WriteAllText(PaidFile, "");
            Environment.SetEnvironmentVariable("EVMETORPAY_PAID", PaidFile);
            Start("nsenter", "-t " + assistant.Id + " -U -m --preserve-credentials mono " + Quote(Path.Combine(SiteDir, "bin", "WebHost.exe")) + " " + webPort + " " + Quote(SiteDir));
            BaseUrl = "http://127.0.0.1:" + webPort + "/";
        }


        private static string Quote(string arg) { return "\"" + arg + "\""; }

        private Process Start(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args) { WorkingDirectory = TestShared.SqlServerStub.Root, UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process p = Process.Start(psi);
            _procs.Add(p);
            // Ready once it prints its first line; all it prints (the assistant's requests too) is kept.
            System.Threading.ManualResetEvent ready = new System.Threading.ManualResetEvent(false);
            p.OutputDataReceived += (s, e) => { lock (Output) Output.AppendLine(e.Data); ready.Set(); };
            p.BeginOutputReadLine();
            ready.WaitOne(60000);
            return p;
        }

        /// <summary>Runs a script (batches split at GO lines), values given as @p0, @p1 ..., and returns the first
        /// column of the last result.</summary>
        public static object Sql(string connection, string script, params object[] values)
        {
            object last = null;
            using (var conn = new System.Data.SqlClient.SqlConnection(connection))
            {
                conn.Open();
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline))
                    if (batch.Trim().Length > 0)
                        using (var cmd = new System.Data.SqlClient.SqlCommand(batch, conn))
                        {
                            for (int i = 0; i < values.Length; i++)
                                cmd.Parameters.AddWithValue("@p" + i, values[i]);
                            last = cmd.ExecuteScalar();
                        }
            }
            return last;
        }

        /// <summary>Sends a request as a browser does: with oper "id|branch" in the logged-in session, else in a new one.</summary>
        public string Send(string method, string path, string json = null, string oper = null)
        {
            HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
            rq.Method = method;
            rq.CookieContainer = oper == null ? new CookieContainer() : Cookies;
            if (oper != null) rq.Headers["X-Test-Oper"] = oper;
            if (json != null)
            {
                rq.ContentType = "application/json";
                byte[] body = Encoding.UTF8.GetBytes(json);
                using (Stream s = rq.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)rq.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { resp = (HttpWebResponse)ex.Response; }
            using (resp)
            using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                return (int)resp.StatusCode + " " + r.ReadToEnd();
        }

        /// <summary>POSTs JSON as the shop manager of branch 0001 and parses the JSON answer (status 200).</summary>
        public JObject Post(string path, object body, string oper = "1001|0001")
        {
            string answer = Send("POST", path, body is string ? (string)body : JObject.FromObject(body).ToString(), oper);
            if (!answer.StartsWith("200 ")) throw new Exception(answer);
            return JObject.Parse(answer.Substring(4));
        }

        public JObject Get(string path, string oper = null)
        {
            string answer = Send("GET", path, null, oper);
            if (!answer.StartsWith("200 ")) throw new Exception(answer);
            return JObject.Parse(answer.Substring(4));
        }

        public void Dispose()
        {
            foreach (Process p in _procs)
                try { p.Kill(); } catch { }
            _db.Dispose();
            try { Directory.Delete(_dir, true); } catch { }
        }
    }
}
