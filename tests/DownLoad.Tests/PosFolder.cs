using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DownLoad.Tests
{
    /// <summary>
    /// A POS folder: a copy of this test output (the download program, its libraries and the native
    /// stand-ins, and this assembly as the scenario driver) with Application.xml and soldabexPOS.ini.
    /// </summary>
    public sealed class PosFolder : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pos-" + Guid.NewGuid().ToString("N"));
        private readonly StringBuilder _output = new StringBuilder();

        public PosFolder(string serverUrl, string ini = "")
        {
            Directory.CreateDirectory(Dir);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            }
            File.Delete(Path.Combine(Dir, "Application.xml"));
            if (serverUrl != null)
            {
                File.WriteAllText(Path.Combine(Dir, "Application.xml"),
                    "<applicationConfig><ServerUrl>" + serverUrl + "</ServerUrl><PosId>01</PosId><BranchNo>0001</BranchNo></applicationConfig>");
            }
            File.WriteAllText(IniFile, ini);
        }

        public string IniFile { get { return Path.Combine(Dir, "soldabexPOS.ini"); } }

        public string Log
        {
            get
            {
                string dir = Path.Combine(Dir, "log");
                if (!Directory.Exists(dir)) return string.Empty;
                return string.Concat(Directory.GetFiles(dir, "DownLoad*.txt").Select(f =>
                {
                    using (FileStream s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader r = new StreamReader(s)) return r.ReadToEnd();
                }));
            }
        }

        public string Output { get { lock (_output) return _output.ToString(); } }

        /// <summary>Starts a program of the folder under Mono (MONO_IOMAP=all, the display of the test run).</summary>
        public Process Start(string exe, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, exe) + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Dir,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process p = Process.Start(info);
            p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.AppendLine(e.Data); };
            p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.AppendLine(e.Data); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>Runs a scenario of Driver in this folder; its failure message comes back in the exception.</summary>
        public void Run(string scenario, params string[] args)
        {
            using (Process p = Start("DownLoad.Tests.exe", new[] { scenario }.Concat(args).ToArray()))
            {
                if (!p.WaitForExit(180000))
                {
                    p.Kill();
                    throw new TimeoutException(scenario + " did not end\n" + Output + "\n" + Log);
                }
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception(scenario + " failed\n" + Output + "\n" + Log);
            }
        }

        /// <summary>Waits until the log holds the text count times.</summary>
        public void WaitForLog(string text, int count, int seconds = 90)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (Count(Log, text) >= count) return;
                Thread.Sleep(100);
            }
            throw new TimeoutException("log has no " + count + " × " + text + "\n" + Output + "\n" + Log);
        }

        public static int Count(string text, string part)
        {
            int n = 0;
            for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + part.Length)) n++;
            return n;
        }

        public object ItemDb(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(Dir, "item.db")))
            {
                conn.Open();
                return new SQLiteCommand(sql, conn).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
