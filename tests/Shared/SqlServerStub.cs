// Test helper, linked into every test project (<Compile Include="..\Shared\*.cs" />): starts the SQL Server
// stand-in (mono bin/SqlServer.exe) on a free port with a fresh data folder, the db/ schema and sa's password,
// waits until it listens, hands out the connection string and stops it on Dispose.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TestShared
{
    public sealed class SqlServerStub : IDisposable
    {
        private readonly Process _process;
        private readonly StringBuilder _log = new StringBuilder();
        public readonly int Port;
        public readonly string DataDir;
        public readonly string Database;
        public const string SaPassword = "sa";
        public static readonly string Root = FindRoot();

        /// <summary>Starts the stand-in; a login to <paramref name="database"/> creates it from the scripts in
        /// <paramref name="schemaDir"/> (default: the repository's db/ folder).</summary>
        public SqlServerStub(string database = "backend", string schemaDir = null)
        {
            Database = database;
            string exe = Path.Combine(Root, "bin", "SqlServer.exe");
            if (!File.Exists(exe)) throw new FileNotFoundException("build stubs/SqlServer first", exe);
            schemaDir = schemaDir ?? Path.Combine(Root, "db");
            DataDir = Path.Combine(Path.GetTempPath(), "sqlstub-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Port = FreePort();
            string args = "\"" + exe + "\" \"" + DataDir + "\" " + Port + " --sa-password " + SaPassword + " --schema \"" + schemaDir + "\"";
            _process = Process.Start(new ProcessStartInfo("mono", args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_log) _log.AppendLine(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_log) _log.AppendLine(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            for (int i = 0; ; i++)
            {
                try { using (TcpClient c = new TcpClient()) { c.Connect(IPAddress.Loopback, Port); break; } }
                catch (SocketException)
                {
                    if (i > 150 || _process.HasExited) throw new InvalidOperationException("SqlServer stand-in did not start: " + Log);
                    Thread.Sleep(100);
                }
            }
        }

        public string ConnectionString { get { return ConnectionStringFor(Database); } }

        public string ConnectionStringFor(string database)
        {
            return "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=" + SaPassword + ";Connect Timeout=30";
        }

        /// <summary>What the stand-in printed (schema errors of new databases among it).</summary>
        public string Log { get { lock (_log) return _log.ToString(); } }

        public void Dispose()
        {
            try { if (!_process.HasExited) { _process.Kill(); _process.WaitForExit(5000); } } catch { }
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            try { Directory.Delete(DataDir, true); } catch { }
        }

        /// <summary>A loopback port nothing listens on now, for a stand-in the test starts.</summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Backend.sln"))) dir = Path.GetDirectoryName(dir);
            return dir ?? throw new InvalidOperationException("Backend.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
