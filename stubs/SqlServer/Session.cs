// Stand-in for SQL Server (stubs/SqlServer): one client connection: PRELOGIN, LOGIN7, SQL batches, RPC
// requests and transaction-manager requests, answered with TDS tokens; its SQLite connection to the
// current database, the session's system views and a cache of table columns.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStub
{
    internal sealed partial class Session
    {
        private readonly Server _srv;
        private readonly TcpClient _client;
        private TdsStream _io;
        public readonly int Spid;
        public string Db = "master";
        public string LoginDb = "master";
        public string User = "sa";
        public SQLiteConnection Conn;
        public int TranCount;
        private long _tranId;
        public bool NoCount;
        private TdsWriter W = new TdsWriter();
        private bool _inProc;
        private bool _errorSent;
        private readonly Dictionary<string, List<KeyValuePair<string, string>>> _schema = new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _attached = new List<string>();

        public Session(Server srv, TcpClient client, int spid) { _srv = srv; _client = client; Spid = spid; }

        // ---------------------------------------------------------------- protocol

        public void Run()
        {
            try
            {
                _io = new TdsStream(_client.GetStream());
                while (true)
                {
                    byte type, status;
                    byte[] msg = _io.Read(out type, out status);
                    if (msg == null) break;
                    W = new TdsWriter();
                    _errorSent = false;
                    try
                    {
                        if ((status & 0x18) != 0 && type != 0x10 && type != 0x12) ResetConnection((status & 0x08) != 0);
                        switch (type)
                        {
                            case 0x12: PreLogin(); break;
                            case 0x10: if (!Login(msg)) { _io.Send(4, W.Buf.ToArray(), Spid); return; } break;
                            case 0x01: Batch(msg); break;
                            case 0x03: Rpc(msg); break;
                            case 0x0E: TransactionManager(msg); break;
                            case 0x06: W.Done(0xFD, TdsWriter.DoneAttn, 0, 0); break;
                            default: throw new NotSupportedException("message type 0x" + type.ToString("X2"));
                        }
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        W = new TdsWriter();
                        W.Message(true, 50000, 16, "The stand-in cannot answer this request (" + e.GetType().Name + ": " + e.Message + ")", null, 0);
                        W.Done(0xFD, TdsWriter.DoneError, 0, 0);
                    }
                    _io.Send(4, W.Buf.ToArray(), Spid);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("session " + Spid + ": " + e); }
            finally
            {
                CloseDb();
                try { _client.Close(); } catch { }
                lock (_srv.Sessions) _srv.Sessions.Remove(Spid);
            }
        }

        /// <summary>Ends the session; it leaves sysprocesses at once, as a killed idle session does.</summary>
        public void Kill() { lock (_srv.Sessions) _srv.Sessions.Remove(Spid); try { _client.Close(); } catch { } }

        private void PreLogin()
        {
            // options VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS; then their data
            byte[] data = { 11, 0, 0x08, 0x34, 0, 0, 2, 0, 0, 0, 0, 0, 0 };
            int[] lens = { 6, 1, 1, 4, 1 };
            int off = 5 * 5 + 1;
            for (int i = 0; i < 5; i++) { W.Byte(i); W.Byte(off >> 8); W.Byte(off); W.Byte(0); W.Byte(lens[i]); off += lens[i]; }
            W.Byte(0xFF);
            W.Bytes(data);
        }

        private bool Login(byte[] msg)
        {
            TdsReader r = new TdsReader(msg);
            int packetSize = BitConverter.ToInt32(msg, 8);
            Func<int, string> field = at => { int o = msg[at] | (msg[at + 1] << 8), n = msg[at + 2] | (msg[at + 3] << 8); r.Pos = o; return r.Unicode(n); };
            User = field(40);
            // the password's bytes: nibbles swapped, then XOR 0xA5
            byte[] pw = new byte[(msg[46] | (msg[47] << 8)) * 2];
            for (int i = 0; i < pw.Length; i++) { int b = msg[(msg[44] | (msg[45] << 8)) + i] ^ 0xA5; pw[i] = (byte)((b >> 4) | (b << 4)); }
            string password = Encoding.Unicode.GetString(pw);
            if (!_srv.Logins().Any(l => l[0].Equals(User, StringComparison.OrdinalIgnoreCase) && l[1] == password))
            {
                W.Message(true, 18456, 14, "Login failed for user '" + User + "'.", null, 1);
                W.Done(0xFD, TdsWriter.DoneError, 0, 0);
                return false;
            }
            string db = field(68);
            if (string.IsNullOrEmpty(db)) db = "master";
            List<string> errors = new List<string>();
            string file = _srv.DbFile(db);
            if (file == null && (IsSystemDb(db) || _srv.SchemaDir != null)) file = _srv.Create(db, !IsSystemDb(db), errors);
            if (file == null)
            {
                W.Message(true, 4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.", null, 1);
                W.Done(0xFD, TdsWriter.DoneError, 0, 0);
                return false;
            }
            Db = LoginDb = Path.GetFileNameWithoutExtension(file);
            OpenFile(file, Db);
            if (packetSize >= 512 && packetSize <= 32767) _io.PacketSize = packetSize;
            W.EnvChange(1, Db, "master");
            W.Message(false, 5701, 0, "Changed database context to '" + Db + "'.", null, 1);
            W.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            W.EnvChange(4, _io.PacketSize.ToString(), _io.PacketSize.ToString());
            W.LoginAck();
            W.Done(0xFD, 0, 0, 0);
            return true;
        }

        private static bool IsSystemDb(string db)
        {
            string d = db.ToLowerInvariant();
            return d == "master" || d == "tempdb" || d == "model" || d == "msdb";
        }

        private void ResetConnection(bool rollback)
        {
            if (TranCount > 0 && rollback) { if (!Conn.AutoCommit) Exec("ROLLBACK"); TranCount = 0; _savepoints.Clear(); }
            NoCount = false;
            if (Conn != null && Db.Equals(LoginDb, StringComparison.OrdinalIgnoreCase))
            {
                // the session's temporary tables go; the connection stays
                List<string> temps = new List<string>();
                using (SQLiteCommand c = new SQLiteCommand("SELECT name FROM temp.sqlite_master WHERE type = 'table' AND name NOT IN ('sys_databases', 'sysprocesses', 'syslogins') AND name NOT LIKE 'sqlite%'", Conn))
                using (SQLiteDataReader r = c.ExecuteReader())
                    while (r.Read()) temps.Add(r.GetString(0));
                foreach (string t in temps) Exec("DROP TABLE temp." + Rewriter.Quote(t));
                if (temps.Count > 0) SchemaChanged();
                return;
            }
            string file = _srv.DbFile(LoginDb);
            CloseDb();
            if (file != null) { Db = LoginDb; OpenFile(file, Db); }
        }

        private void Batch(byte[] msg)
        {
            TdsReader r = new TdsReader(msg);
            r.SkipHeaders();
            string text = Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos);
            _inProc = false;
            RunBatch(text, new Scope());
            W.Done(0xFD, _errorSent ? TdsWriter.DoneError : 0, 0, 0);
        }

        private void Rpc(byte[] msg)
        {
            TdsReader r = new TdsReader(msg);
            r.SkipHeaders();
            while (r.More)
            {
                int nameLen = r.UShort();
                string name = nameLen == 0xFFFF ? ProcIdName(r.UShort()) : r.Unicode(nameLen);
                r.UShort(); // option flags
                List<RpcParam> ps = new List<RpcParam>();
                while (r.More && r.B[r.Pos] != 0xFF && r.B[r.Pos] != 0x80 && r.B[r.Pos] != 0xFE)
                {
                    RpcParam p = new RpcParam { Name = r.Unicode(r.Byte()) };
                    p.Output = (r.Byte() & 1) != 0;
                    p.Type = r.TypeInfo();
                    p.Value = r.Value(p.Type);
                    ps.Add(p);
                }
                bool more = r.More;
                if (more) r.Pos++;
                _inProc = true;
                int status = 0;
                try { status = CallRpc(name, ps); }
                catch (SqlError e) { Error(e); }
                catch (Exception e) { Error(new SqlError(50000, "The stand-in cannot run " + name + " (" + e.GetType().Name + ": " + e.Message + ")")); }
                W.Byte(0x79); W.Int(status);
                for (int i = 0; i < ps.Count; i++)
                {
                    RpcParam p = ps[i];
                    if (!p.Output) continue;
                    W.Byte(0xAC); W.Short(i); W.BVarChar(p.Name); W.Byte(1); W.Int(0); W.Short(0);
                    W.TypeInfo(p.Type);
                    object v;
                    try { v = Conv.ToTds(p.Type, p.Value); } catch { v = DBNull.Value; }
                    W.Value(p.Type, v);
                }
                W.Done(0xFE, (more ? TdsWriter.DoneMore : 0) | (_errorSent ? TdsWriter.DoneError : 0), 0, 0);
                _inProc = false;
            }
        }

        private static string ProcIdName(int id)
        {
            switch (id)
            {
                case 10: return "sp_executesql";
                case 11: return "sp_prepare";
                case 12: return "sp_execute";
                case 13: return "sp_prepexec";
                case 15: return "sp_unprepare";
            }
            return "sp_procid_" + id;
        }

        private void TransactionManager(byte[] msg)
        {
            TdsReader r = new TdsReader(msg);
            r.SkipHeaders();
            int req = r.UShort();
            try
            {
                switch (req)
                {
                    case 5: r.Byte(); BeginTran(); break;
                    case 7:
                        {
                            r.Unicode(r.Byte());
                            int flags = r.More ? r.Byte() : 0;
                            CommitTran(true);
                            if ((flags & 1) != 0) BeginTran();
                            break;
                        }
                    case 8:
                        {
                            string name = r.Unicode(r.Byte());
                            int flags = r.More ? r.Byte() : 0;
                            RollbackTran(name);
                            if ((flags & 1) != 0) BeginTran();
                            break;
                        }
                    case 9: Save(r.Unicode(r.Byte())); break;
                    default: throw new SqlError(50000, "Transaction manager request " + req + " is not supported by the stand-in.");
                }
            }
            catch (SqlError e) { Error(e); }
            W.Done(0xFD, _errorSent ? TdsWriter.DoneError : 0, 0, 0);
        }

        // ---------------------------------------------------------------- transactions

        private byte[] TranDescriptor() { return BitConverter.GetBytes(_tranId); }

        private long _changesAtBegin;

        public void BeginTran()
        {
            if (TranCount++ > 0) return;
            // deferred, as SQL Server's: other connections may write until this one writes
            Exec("BEGIN");
            _changesAtBegin = Convert.ToInt64(Scalar("SELECT total_changes()"));
            _tranId++;
            W.EnvChangeBytes(8, TranDescriptor(), new byte[0]);
        }

        public void CommitTran(bool all)
        {
            if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (all) TranCount = 1;
            if (--TranCount > 0) return;
            Exec("COMMIT");
            W.EnvChangeBytes(9, new byte[0], TranDescriptor());
        }

        private readonly List<string> _savepoints = new List<string>();

        public void RollbackTran(string name)
        {
            if (!string.IsNullOrEmpty(name) && _savepoints.Contains(name, StringComparer.OrdinalIgnoreCase))
            {
                Exec("ROLLBACK TO " + Rewriter.Quote(name));
                return;
            }
            if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = 0;
            _savepoints.Clear();
            if (!Conn.AutoCommit) Exec("ROLLBACK");
            W.EnvChangeBytes(10, new byte[0], TranDescriptor());
        }

        public void Save(string name)
        {
            if (TranCount == 0) throw new SqlError(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
            Exec("SAVEPOINT " + Rewriter.Quote(name));
            _savepoints.Add(name);
        }

        /// <summary>A transaction that has only read cannot begin to write while, or after, another connection
        /// writes (SQLite keeps the snapshot of its first read). Under READ COMMITTED it has nothing to lose:
        /// it starts anew, waits for the writer, and the statement runs again.</summary>
        private bool RestartTransaction()
        {
            if (TranCount == 0 || Conn.AutoCommit || Convert.ToInt64(Scalar("SELECT total_changes()")) != _changesAtBegin) return false;
            Exec("ROLLBACK");
            Exec("BEGIN IMMEDIATE");
            foreach (string name in _savepoints) Exec("SAVEPOINT " + Rewriter.Quote(name));
            return true;
        }

        /// <summary>After a failed statement: if SQLite ended the transaction, tell the client.</summary>
        private void CheckTransaction()
        {
            if (TranCount > 0 && Conn.AutoCommit)
            {
                TranCount = 0;
                _savepoints.Clear();
                W.EnvChangeBytes(10, new byte[0], TranDescriptor());
            }
        }

        // ---------------------------------------------------------------- messages

        public void Error(SqlError e)
        {
            W.Message(true, e.Number, e.Class, e.Message, _procName, 1);
            LastError = e.Message;
            _errorSent = true;
        }

        public void Info(string text) { W.Message(false, 0, 0, text, _procName, 1); }

        private void DoneStatement(int curCmd, long count, bool withCount)
        {
            W.Done(_inProc ? 0xFF : 0xFD, TdsWriter.DoneMore | (withCount && !NoCount ? TdsWriter.DoneCount : 0), curCmd, Math.Max(0, count));
        }

        // ---------------------------------------------------------------- the database

        public void OpenFile(string file, string name)
        {
            Db = name;
            Conn = new SQLiteConnection("Data Source=" + file + ";Pooling=False;Journal Mode=WAL;Synchronous=Normal");
            Conn.Flags |= SQLiteConnectionFlags.NoVerifyTypeAffinity | SQLiteConnectionFlags.NoVerifyTextAffinity;
            Conn.Open();
            // SQLite waits for locks itself (the BusyTimeout property would reach it only at Open); no retries by
            // the provider on top: a transaction's stale snapshot is started anew (RestartTransaction)
            Exec("PRAGMA busy_timeout = 20000");
            Conn.StepRetries = 0;
            Funcs.Register(Conn, this);
            Exec("CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, type TEXT, definition TEXT)");
            Exec(SystemViews);
            _schema.Clear();
            _attached.Clear();
            _procs.Clear();
            List<string> fns = new List<string>();
            using (SQLiteCommand c = new SQLiteCommand("SELECT name FROM __procs WHERE type = 'FN'", Conn))
            using (SQLiteDataReader r = c.ExecuteReader())
                while (r.Read()) fns.Add(r.GetString(0));
            foreach (string f in fns)
                try { Funcs.BindUserFunction(Conn, this, FindProc(f)); } catch (SqlError e) { Console.Error.WriteLine("function " + f + ": " + e.Message); }
        }

        public void CloseDb()
        {
            if (Conn == null) return;
            try { Conn.Close(); Conn.Dispose(); } catch { }
            Conn = null;
        }

        public void Exec(string sql)
        {
            using (SQLiteCommand c = new SQLiteCommand(sql, Conn)) c.ExecuteNonQuery();
        }

        public object Scalar(string sql)
        {
            using (SQLiteCommand c = new SQLiteCommand(sql, Conn)) return c.ExecuteScalar();
        }

        private const string Objects = "SELECT name COLLATE NOCASE AS name, rowid AS object_id, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' WHEN 'index' THEN 'IX' ELSE 'TR' END AS type FROM main.sqlite_master WHERE name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' "
            + "UNION ALL SELECT name, 1000000 + rowid, CASE type WHEN 'FN' THEN 'FN' ELSE 'P' END FROM main.__procs "
            + "UNION ALL SELECT name, 2000000 + rowid, 'U' FROM temp.sqlite_master WHERE type = 'table'";

        private static readonly string SystemViews =
            "CREATE TEMP VIEW sys_objects AS SELECT name, object_id, type, type AS type_desc, 1 AS schema_id, 0 AS parent_object_id, '2000-01-01 00:00:00.000' AS create_date, '2000-01-01 00:00:00.000' AS modify_date FROM (" + Objects + ");" +
            "CREATE TEMP VIEW sysobjects AS SELECT name, object_id AS id, type AS xtype, type, 1 AS uid, 0 AS parent_obj, '2000-01-01 00:00:00.000' AS crdate FROM sys_objects;" +
            "CREATE TEMP VIEW sys_tables AS SELECT name, object_id, 'U' AS type, 1 AS schema_id FROM sys_objects WHERE type = 'U' AND object_id < 2000000;" +
            "CREATE TEMP VIEW sys_views AS SELECT name, object_id, 'V' AS type, 1 AS schema_id FROM sys_objects WHERE type = 'V';" +
            "CREATE TEMP VIEW sys_procedures AS SELECT name, object_id, 'P' AS type, 1 AS schema_id FROM sys_objects WHERE type = 'P';" +
            "CREATE TEMP VIEW sys_columns AS SELECT o.object_id, p.name COLLATE NOCASE AS name, p.cid + 1 AS column_id, p.type AS type_name, p.\"notnull\" = 0 AS is_nullable, p.pk AS is_identity FROM sys_objects o JOIN pragma_table_info(o.name) p WHERE o.type IN ('U','V');" +
            "CREATE TEMP VIEW sys_all_columns AS SELECT * FROM sys_columns;" +
            "CREATE TEMP VIEW sys_indexes AS SELECT i.name COLLATE NOCASE AS name, t.object_id, i.rowid AS index_id, i.name LIKE 'sqlite_autoindex%' AS is_primary_key FROM main.sqlite_master i JOIN sys_objects t ON t.name = i.tbl_name WHERE i.type = 'index';" +
            "CREATE TEMP VIEW sys_assemblies AS SELECT NULL AS name, NULL AS assembly_id WHERE 0;" +
            "CREATE TEMP VIEW syscolumns AS SELECT object_id AS id, name, column_id AS colid, type_name, is_nullable AS isnullable FROM sys_columns;" +
            "CREATE TEMP VIEW information_schema_tables AS SELECT NULL AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'V' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM sys_objects WHERE type IN ('U','V');" +
            "CREATE TEMP VIEW information_schema_columns AS SELECT NULL AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, o.name AS TABLE_NAME, c.name AS COLUMN_NAME, c.column_id AS ORDINAL_POSITION, lower(CASE WHEN instr(c.type_name, '(') > 0 THEN substr(c.type_name, 1, instr(c.type_name, '(') - 1) ELSE c.type_name END) AS DATA_TYPE, CASE WHEN c.is_nullable THEN 'YES' ELSE 'NO' END AS IS_NULLABLE FROM sys_objects o JOIN sys_columns c ON c.object_id = o.object_id;" +
            "CREATE TEMP VIEW information_schema_routines AS SELECT name AS ROUTINE_NAME, 'dbo' AS ROUTINE_SCHEMA, CASE type WHEN 'FN' THEN 'FUNCTION' ELSE 'PROCEDURE' END AS ROUTINE_TYPE FROM main.__procs;" +
            "CREATE TEMP TABLE sys_databases (name TEXT COLLATE NOCASE, database_id INTEGER, state INTEGER, compatibility_level INTEGER, filename TEXT);" +
            "CREATE TEMP VIEW sysdatabases AS SELECT name, database_id AS dbid, filename FROM sys_databases;" +
            "CREATE TEMP TABLE sysprocesses (spid INTEGER, dbid INTEGER, loginame TEXT, program_name TEXT, status TEXT);" +
            "CREATE TEMP VIEW sys_sysprocesses AS SELECT * FROM sysprocesses;" +
            "CREATE TEMP TABLE syslogins (name TEXT COLLATE NOCASE, loginname TEXT, sid BLOB);";

        /// <summary>Fills the session's views of the server (databases, sessions) before a statement reads them.</summary>
        public void RefreshServerViews(string sqlite)
        {
            if (sqlite.IndexOf("sys_databases", StringComparison.OrdinalIgnoreCase) >= 0 || sqlite.IndexOf("sysdatabases", StringComparison.OrdinalIgnoreCase) >= 0 || sqlite.Contains("tsql_db_id"))
            {
                Exec("DELETE FROM temp.sys_databases");
                int id = 1;
                foreach (string d in _srv.Databases())
                    using (SQLiteCommand c = new SQLiteCommand("INSERT INTO temp.sys_databases VALUES (@n, @i, 0, 100, @f)", Conn))
                    {
                        c.Parameters.AddWithValue("@n", d); c.Parameters.AddWithValue("@i", id++); c.Parameters.AddWithValue("@f", _srv.DbFile(d));
                        c.ExecuteNonQuery();
                    }
            }
            if (sqlite.IndexOf("syslogins", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Exec("DELETE FROM temp.syslogins");
                foreach (string[] l in _srv.Logins())
                    using (SQLiteCommand c = new SQLiteCommand("INSERT INTO temp.syslogins VALUES (@n, @n, CAST(@n AS BLOB))", Conn))
                    {
                        c.Parameters.AddWithValue("@n", l[0]);
                        c.ExecuteNonQuery();
                    }
            }
            if (sqlite.IndexOf("sysprocesses", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Exec("DELETE FROM temp.sysprocesses");
                List<Session> all;
                lock (_srv.Sessions) all = _srv.Sessions.Values.ToList();
                List<string> dbs = _srv.Databases().ToList();
                foreach (Session s in all)
                    using (SQLiteCommand c = new SQLiteCommand("INSERT INTO temp.sysprocesses VALUES (@s, @d, @l, '', 'sleeping')", Conn))
                    {
                        c.Parameters.AddWithValue("@s", s.Spid);
                        c.Parameters.AddWithValue("@d", dbs.FindIndex(x => x.Equals(s.Db, StringComparison.OrdinalIgnoreCase)) + 1);
                        c.Parameters.AddWithValue("@l", s.User);
                        c.ExecuteNonQuery();
                    }
            }
        }

        public int DbId(string name)
        {
            return _srv.Databases().ToList().FindIndex(x => x.Equals(name, StringComparison.OrdinalIgnoreCase)) + 1;
        }

        /// <summary>Columns (name, declared type) of a table or view, or null if there is none of that name.</summary>
        public List<KeyValuePair<string, string>> Schema(string table)
        {
            if (string.IsNullOrEmpty(table) || Conn == null) return null;
            List<KeyValuePair<string, string>> cols;
            if (_schema.TryGetValue(table, out cols)) return cols;
            cols = new List<KeyValuePair<string, string>>();
            int dot = table.IndexOf('.');
            string sql = dot > 0 ? "SELECT name, type FROM " + Rewriter.Quote(table.Substring(0, dot)) + ".pragma_table_info(@t)" : "SELECT name, type FROM pragma_table_info(@t)";
            try
            {
                using (SQLiteCommand c = new SQLiteCommand(sql, Conn))
                {
                    c.Parameters.AddWithValue("@t", dot > 0 ? table.Substring(dot + 1) : table);
                    using (SQLiteDataReader r = c.ExecuteReader())
                        while (r.Read()) cols.Add(new KeyValuePair<string, string>(r.GetString(0), r.IsDBNull(1) ? "" : r.GetString(1)));
                }
            }
            catch (SQLiteException) { }
            if (cols.Count == 0) cols = null;
            else if (cols.Any(c => c.Value == "INTEGER"))
            {
                // an IDENTITY column: "INTEGER /*type*/" in the table's definition
                string masters = dot > 0 ? Rewriter.Quote(table.Substring(0, dot)) + ".sqlite_master" : "(SELECT type, name, sql FROM sqlite_master UNION ALL SELECT type, name, sql FROM sqlite_temp_master)";
                string def = Convert.ToString(Scalar("SELECT group_concat(sql) FROM " + masters + " WHERE type = 'table' AND name = '" + (dot > 0 ? table.Substring(dot + 1) : table).Replace("'", "''") + "' COLLATE NOCASE"));
                for (int i = 0; i < cols.Count; i++)
                {
                    Match m = Regex.Match(def, Regex.Escape(Rewriter.Quote(cols[i].Key)) + @" INTEGER /\*([^*]+)\*/", RegexOptions.IgnoreCase);
                    if (cols[i].Value == "INTEGER" && m.Success) cols[i] = new KeyValuePair<string, string>(cols[i].Key, m.Groups[1].Value);
                }
            }
            _schema[table] = cols;
            return cols;
        }

        public void SchemaChanged() { _schema.Clear(); }

        /// <summary>Attaches another database for a three-part name; returns its schema name.</summary>
        public string Attach(string db)
        {
            foreach (string a in _attached) if (a.Equals(db, StringComparison.OrdinalIgnoreCase)) return a;
            string file = _srv.DbFile(db);
            if (file == null) throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            using (SQLiteCommand c = new SQLiteCommand("ATTACH DATABASE @f AS " + Rewriter.Quote(db), Conn))
            {
                c.Parameters.AddWithValue("@f", file);
                c.ExecuteNonQuery();
            }
            _attached.Add(db);
            return db;
        }

        public string FunctionType(string name)
        {
            Proc p = FindProc(name);
            return p != null && p.Returns != null ? p.Returns : null;
        }
    }

    internal sealed class RpcParam
    {
        public string Name;
        public bool Output;
        public SqlType Type;
        public object Value;
    }
}
