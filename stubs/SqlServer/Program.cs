// Stand-in for SQL Server (stubs/SqlServer): listens on 127.0.0.1, one thread per client connection;
// each database is one SQLite file <dataDir>/<name>.db. A new database asked for at login is made from
// the top-level *.sql scripts of the --schema folder (name order, batches split at GO lines). The logins
// are kept in master: sa with the password given by --sa-password, and those made by sp_addlogin.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    internal sealed class Server
    {
        public string DataDir;
        public string SchemaDir;
        public readonly object FileLock = new object();
        private readonly object _loginLock = new object();
        public readonly Dictionary<int, Session> Sessions = new Dictionary<int, Session>();
        private int _spid = 50;

        private static int Main(string[] args)
        {
            Server srv = new Server();
            int port = 1433;
            string saPassword = null;
            List<string> rest = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--schema" && i + 1 < args.Length) srv.SchemaDir = Path.GetFullPath(args[++i]);
                else if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--sa-password" && i + 1 < args.Length) saPassword = args[++i];
                else rest.Add(args[i]);
            }
            if (rest.Count < 1 || rest.Count > 2 || saPassword == null)
            {
                Console.Error.WriteLine("usage: mono SqlServer.exe <dataDir> [port] --sa-password <password> [--schema <dir>]   (default port 1433)");
                return 2;
            }
            srv.DataDir = Path.GetFullPath(rest[0]);
            if (rest.Count > 1) port = int.Parse(rest[1]);
            Directory.CreateDirectory(srv.DataDir);
            srv.Logins("sa", saPassword);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + port + ", data in " + srv.DataDir);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                int spid = Interlocked.Increment(ref srv._spid);
                Session s = new Session(srv, client, spid);
                lock (srv.Sessions) srv.Sessions[spid] = s;
                new Thread(s.Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>The file of a database (names are case-insensitive), or null.</summary>
        public string DbFile(string name)
        {
            foreach (string f in Directory.GetFiles(DataDir, "*.db"))
                if (Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        public string NewDbFile(string name) { return Path.Combine(DataDir, name + ".db"); }

        public IEnumerable<string> Databases()
        {
            return Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension).OrderBy(x => x, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Makes a database that does not exist yet: the system ones empty, others from the schema scripts.</summary>
        public string Create(string name, bool fromSchema, List<string> errors)
        {
            lock (FileLock)
            {
                string f = DbFile(name);
                if (f != null) return f;
                string tmp = Path.Combine(DataDir, name + ".db.new");
                File.Delete(tmp);
                Session s = new Session(this, null, 0);
                s.OpenFile(tmp, name);
                if (fromSchema && SchemaDir != null && Directory.Exists(SchemaDir))
                    foreach (string script in Directory.GetFiles(SchemaDir, "*.sql").OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal))
                        foreach (string batch in SplitGo(File.ReadAllText(script, Encoding.UTF8)))
                        {
                            string err = s.RunScript(batch);
                            if (err != null) errors.Add(Path.GetFileName(script) + ": " + err);
                        }
                s.CloseDb();
                f = NewDbFile(name);
                File.Move(tmp, f);
                foreach (string e in errors) Console.WriteLine("schema of " + name + ": " + e);
                Console.WriteLine("created database " + name + (fromSchema && SchemaDir != null ? " from " + SchemaDir + ": " + errors.Count + " error(s)" : ""));
                Console.Out.Flush();
                return f;
            }
        }

        /// <summary>The logins (name, password), kept in master's table __logins; with a name, first sets that
        /// login's password (null: drops the login).</summary>
        public List<string[]> Logins(string name = null, string password = null)
        {
            List<string[]> r = new List<string[]>();
            lock (_loginLock)
                using (SQLiteConnection c = new SQLiteConnection("Data Source=" + (DbFile("master") ?? Create("master", false, new List<string>())) + ";Pooling=False;BusyTimeout=20000"))
                {
                    c.Open();
                    string sql = "CREATE TABLE IF NOT EXISTS __logins (name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT NOT NULL);"
                        + (name == null ? "" : password == null ? "DELETE FROM __logins WHERE name = @n;" : "INSERT OR REPLACE INTO __logins VALUES (@n, @p);")
                        + "SELECT name, password FROM __logins";
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
                    {
                        cmd.Parameters.AddWithValue("@n", name);
                        cmd.Parameters.AddWithValue("@p", password);
                        using (SQLiteDataReader rd = cmd.ExecuteReader()) while (rd.Read()) r.Add(new[] { rd.GetString(0), rd.GetString(1) });
                    }
                }
            return r;
        }

        public static IEnumerable<string> SplitGo(string text)
        {
            StringBuilder b = new StringBuilder();
            foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { yield return b.ToString(); b.Clear(); }
                else b.Append(line).Append('\n');
            }
            if (b.ToString().Trim().Length > 0) yield return b.ToString();
        }
    }
}
