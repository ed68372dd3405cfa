// Stand-in for SQL Server (stubs/SqlServer): runs T-SQL statements: control flow, variables, transactions,
// stored procedures and functions (kept in the table __procs of each database), EXEC, BACKUP/RESTORE,
// and hands every other statement, rewritten, to SQLite; results go back as TDS tokens.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace SqlServerStub
{
    internal sealed class Var
    {
        public string Type;
        public object Value = DBNull.Value;
        public bool IsTable;
    }

    internal sealed class Scope
    {
        private readonly Dictionary<string, Var> _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public long RowCount;
        public int Error;
        public string ErrorMessage;
        public int TryDepth;
        public Var Get(string name) { Var v; return _vars.TryGetValue(name, out v) ? v : null; }
        public bool IsTable(string name) { Var v = Get(name); return v != null && v.IsTable; }
        public Var Declare(string name, string type) { Var v = new Var { Type = type }; _vars[name] = v; return v; }
        public IEnumerable<string> Tables { get { return _vars.Where(x => x.Value.IsTable).Select(x => x.Key); } }
    }

    internal sealed class Proc
    {
        public string Name, Definition, Returns;
        public List<ProcParam> Params = new List<ProcParam>();
        public List<Stmt> Body;
    }

    internal sealed class ProcParam
    {
        public string Name, Type;
        public List<Tok> Default;
        public bool Output;
    }

    internal sealed class ReturnSignal : Exception { public object Value; }
    internal sealed class BreakSignal : Exception { }
    internal sealed class ContinueSignal : Exception { }

    internal sealed partial class Session
    {
        private string _procName;
        private readonly Dictionary<string, Proc> _procs = new Dictionary<string, Proc>(StringComparer.OrdinalIgnoreCase);

        public void RunBatch(string text, Scope sc)
        {
            try
            {
                ExecList(Parser.Parse(text), sc);
            }
            catch (ReturnSignal) { }
            catch (SqlError e) { Error(e); }
            catch (Exception e) when (!(e is BreakSignal || e is ContinueSignal)) { Error(new SqlError(50000, "The stand-in cannot run this batch (" + e.GetType().Name + ": " + e.Message + ")")); }
            finally { DropTableVars(sc); }
        }

        /// <summary>Runs one batch of a schema script; returns the error message, if any.</summary>
        public string RunScript(string text)
        {
            W = new TdsWriter();
            _errorSent = false;
            RunBatch(text, new Scope());
            if (!_errorSent) return null;
            // the error text is in the last ERROR token; read it back from the writer
            return LastError;
        }

        private string LastError;

        private void ExecList(List<Stmt> list, Scope sc)
        {
            foreach (Stmt s in list) Exec(s, sc);
        }

        private void Exec(Stmt s, Scope sc)
        {
            bool c = false;
            switch (s.Kind)
            {
                case "block": ExecList(s.Body, sc); return;
                case "if":
                    Guard(s.CondSource, sc, () => c = Cond(s.Cond, sc));
                    if (c) Exec(s.Then, sc);
                    else if (s.Else != null) Exec(s.Else, sc);
                    return;
                case "while":
                    for (int n = 0; ; n++)
                    {
                        Guard(s.CondSource, sc, () => c = Cond(s.Cond, sc));
                        if (!c) break;
                        if (n > 10000000) throw new SqlError(50000, "WHILE loop ran too long.");
                        try { Exec(s.Then, sc); }
                        catch (BreakSignal) { break; }
                        catch (ContinueSignal) { }
                    }
                    return;
                case "try":
                    sc.TryDepth++;
                    try { ExecList(s.Body, sc); }
                    catch (SqlError e)
                    {
                        sc.TryDepth--;
                        sc.Error = e.Number; sc.ErrorMessage = e.Message;
                        ExecList(s.Catch, sc);
                        return;
                    }
                    sc.TryDepth--;
                    return;
            }
            Guard(s.Source, sc, () => Simple(s, sc));
        }

        /// <summary>Runs a part of a statement; a failure becomes a SqlError that names the statement.</summary>
        private void Guard(string source, Scope sc, Action a)
        {
            try
            {
                bool again = false;
                try { a(); }
                catch (SQLiteException e) when (e.ResultCode == SQLiteErrorCode.Busy && TranCount > 0) { if (!(again = RestartTransaction())) throw; }
                if (again) a();
            }
            catch (SQLiteException e)
            {
                CheckTransaction();
                sc.Error = Number(e);
                throw new SqlError(sc.Error, Message(e) + "  [statement: " + Short(source) + "]");
            }
            catch (SqlError e) when (!e.Message.Contains("[statement:") && source != null && e.Class > 10)
            {
                sc.Error = e.Number;
                throw new SqlError(e.Number, e.Message + "  [statement: " + Short(source) + "]", e.Class);
            }
            catch (Exception e) when (!(e is SqlError || e is ReturnSignal || e is BreakSignal || e is ContinueSignal))
            {
                sc.Error = 50000;
                throw new SqlError(50000, "The stand-in cannot run this statement (" + e.GetType().Name + ": " + e.Message + ")  [statement: " + Short(source) + "]");
            }
        }

        private static string Short(string src) { return src.Length > 400 ? src.Substring(0, 400) + " ..." : src; }

        private static string Message(SQLiteException e)
        {
            string m = e.Message;
            int nl = m.IndexOf('\n');
            return nl >= 0 ? m.Substring(nl + 1).Trim() : m;
        }

        private static int Number(SQLiteException e)
        {
            string m = e.Message;
            if (m.Contains("no such table")) return 208;
            if (m.Contains("no such column")) return 207;
            if (m.Contains("UNIQUE constraint") || m.Contains("PRIMARY KEY")) return 2627;
            if (m.Contains("NOT NULL constraint")) return 515;
            if (m.Contains("FOREIGN KEY")) return 547;
            if (m.Contains("syntax error")) return 102;
            if (m.Contains("already exists")) return 2714;
            if (m.Contains("locked") || m.Contains("busy")) return 1222;
            if (m.Contains("Conversion failed")) return 245;
            if (m.Contains("Divide by zero")) return 8134;
            return 50000;
        }

        // ---------------------------------------------------------------- plain statements

        private void Simple(Stmt s, Scope sc)
        {
            List<Tok> t = s.Toks;
            if (t.Count == 0) return;
            string w = t[0].Kind == K.Word ? t[0].Text.ToUpperInvariant() : "";
            string w2 = t.Count > 1 ? t[1].Text.ToUpperInvariant() : "";
            switch (w)
            {
                case "DECLARE": Declare(t, sc); return;
                case "SET": SetStatement(t, sc); return;
                case "PRINT": Info(Convert.ToString(Eval(t.GetRange(1, t.Count - 1), sc))); return;
                case "RAISERROR": RaisError(t, sc); return;
                case "THROW":
                    {
                        List<List<Tok>> a = Split(t, 1, t.Count);
                        if (a.Count < 2) throw new SqlError(sc.Error == 0 ? 50000 : sc.Error, sc.ErrorMessage ?? "THROW");
                        throw new SqlError(Convert.ToInt32(Eval(a[0], sc)), Convert.ToString(Eval(a[1], sc)));
                    }
                case "RETURN": throw new ReturnSignal { Value = t.Count > 1 ? Eval(t.GetRange(1, t.Count - 1), sc) : null };
                case "BREAK": throw new BreakSignal();
                case "CONTINUE": throw new ContinueSignal();
                case "BEGIN": BeginTran(); return;
                case "COMMIT": CommitTran(false); return;
                case "ROLLBACK":
                    RollbackTran(t.Count > 2 && (t[1].Is("TRAN") || t[1].Is("TRANSACTION")) ? t[2].Text : null);
                    return;
                case "SAVE": Save(t[2].Text); return;
                case "USE": Use(t[1].Text); return;
                case "EXEC": case "EXECUTE": ExecStatement(t, sc); return;
                case "BACKUP": Backup(t, sc); return;
                case "RESTORE": Restore(t, sc); return;
                case "KILL":
                    {
                        int spid = Convert.ToInt32(Eval(t.GetRange(1, t.Count - 1), sc));
                        Session other;
                        lock (_srv.Sessions) _srv.Sessions.TryGetValue(spid, out other);
                        if (other == null) throw new SqlError(6106, "Process ID " + spid + " is not an active process ID.");
                        if (other != this) other.Kill();
                        return;
                    }
                case "GRANT": case "REVOKE": case "DENY": case "DBCC": case "CHECKPOINT": case "RECONFIGURE": case "WAITFOR":
                    return;   // permissions, consistency checks, server settings: nothing for SQLite to do
                case "SELECT":
                    if (t.Count > 2 && t[1].Kind == K.Var && t[2].Is("=") && !t[1].Text.StartsWith("@@")) { SelectAssign(t, sc); return; }
                    break;
                case "CREATE": case "ALTER":
                    {
                        int k = 1;
                        if (t[1].Is("OR") && t.Count > 3) k = 3;
                        string what = t[k].Text.ToUpperInvariant();
                        if (what == "PROC" || what == "PROCEDURE" || what == "FUNCTION") { StoreProc(s.Source, w == "ALTER" || k == 3); return; }
                        if (what == "TRIGGER") throw new SqlError(50000, "CREATE TRIGGER is not supported by the stand-in.");
                        if (what == "ASSEMBLY") throw new SqlError(50000, "CLR assemblies cannot be loaded into the stand-in.");
                        if (what == "DATABASE")
                        {
                            if (w == "ALTER") return;   // options of the database (compatibility level, recovery, user mode)
                            string name = t[2].Text;
                            if (_srv.DbFile(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                            _srv.Create(name, false, new List<string>());
                            return;
                        }
                        if (what == "VIEW")
                        {
                            int asAt = t.FindIndex(x => x.Is("AS"));
                            Rewriter rw = new Rewriter(this, sc);
                            List<Tok> body = rw.Names(t.GetRange(asAt + 1, t.Count - asAt - 1));
                            List<Tok> name = rw.Names(t.GetRange(k + 1, asAt - k - 1));
                            string vn = Rewriter.Quote(name[0].Text);
                            if (w == "ALTER" || k == 3) Exec("DROP VIEW IF EXISTS " + vn);
                            Exec("CREATE VIEW " + vn + " AS " + rw.Rewrite(body));
                            SchemaChanged();
                            DoneStatement(0, 0, false);
                            return;
                        }
                        if (what == "LOGIN" || what == "USER" || what == "ROLE" || what == "SCHEMA" || what == "STATISTICS") return;
                        if (w == "ALTER" && what == "TABLE" && t.Any(x => x.Is("DEFAULT")) && t.Any(x => x.Is("FOR"))) { AddDefault(t, sc); return; }
                        break;
                    }
                case "DROP":
                    if (w2 == "PROC" || w2 == "PROCEDURE" || w2 == "FUNCTION")
                    {
                        int i = 2;
                        bool ifExists = t[i].Is("IF");
                        if (ifExists) i += 2;
                        string name = new Rewriter(this, sc).Names(t.GetRange(i, t.Count - i))[0].Text;
                        using (SQLiteCommand c = new SQLiteCommand("DELETE FROM __procs WHERE name = @n", Conn))
                        {
                            c.Parameters.AddWithValue("@n", name);
                            if (c.ExecuteNonQuery() == 0 && !ifExists) throw new SqlError(3701, "Cannot drop the procedure '" + name + "', because it does not exist or you do not have permission.");
                        }
                        _procs.Remove(name);
                        return;
                    }
                    if (w2 == "DATABASE") { DropDatabase(t[2].Is("IF") ? t[4].Text : t[2].Text); return; }
                    if (w2 == "LOGIN" || w2 == "USER" || w2 == "STATISTICS") return;
                    break;
            }
            Sql(t, sc);
        }

        private void Sql(List<Tok> toks, Scope sc)
        {
            Rewriter rw = new Rewriter(this, sc);
            List<Tok> names = rw.Names(toks);
            string sql = rw.Rewrite(names);
            string verb = toks[0].Text.ToUpperInvariant();
            if (sql.Length == 0) { DoneStatement(0, 0, false); return; }
            RefreshServerViews(sql);
            if (rw.Into != null) { SelectInto(rw, sql, sc); return; }
            using (SQLiteCommand c = Command(sql, sc))
            using (SQLiteDataReader r = c.ExecuteReader())
            {
                if (r.FieldCount > 0)
                {
                    long rows = SendResult(r, rw, names);
                    sc.RowCount = rows;
                    DoneStatement(0xC1, rows, true);
                    while (r.NextResult()) { }
                    return;
                }
                while (r.NextResult()) { }
                long n = r.RecordsAffected;
                if (verb == "TRUNCATE" && Scalar("SELECT name FROM sqlite_master WHERE name = 'sqlite_sequence'") != null)
                    using (SQLiteCommand seq = new SQLiteCommand("DELETE FROM sqlite_sequence WHERE name = @t COLLATE NOCASE", Conn))
                    {
                        seq.Parameters.AddWithValue("@t", names[2].Text);
                        seq.ExecuteNonQuery();
                    }
                bool dml = verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" || verb == "SELECT" || verb == "WITH";
                sc.RowCount = Math.Max(0, n);
                if (!dml) SchemaChanged();
                DoneStatement(verb == "INSERT" ? 0xC3 : verb == "DELETE" ? 0xC4 : 0xC5, n, dml);
            }
        }

        /// <summary>SELECT ... INTO t: a new table with the SQL Server types of the selected columns, then the rows.</summary>
        private void SelectInto(Rewriter rw, string select, Scope sc)
        {
            List<string> cols = new List<string>();
            List<Tok> names = rw.Tokens;
            using (SQLiteCommand c = Command("SELECT * FROM (" + select + ") LIMIT 0", sc))
            using (SQLiteDataReader r = c.ExecuteReader())
            {
                List<string> types = ResultTypes(r, rw, names, out _);
                for (int i = 0; i < r.FieldCount; i++)
                {
                    string type = types[i] ?? "";
                    cols.Add(Rewriter.Quote(r.GetName(i)) + " " + type + (Rewriter.Category(type) == "str" ? " COLLATE NOCASE" : ""));
                }
            }
            string table = rw.IntoName;
            Exec("CREATE " + (rw.Into.Text.StartsWith("#") ? "TEMP " : "") + "TABLE " + table + " (" + string.Join(", ", cols) + ")");
            SchemaChanged();
            using (SQLiteCommand c = Command("INSERT INTO " + table + " " + select, sc))
            {
                long n = c.ExecuteNonQuery();
                sc.RowCount = n;
                DoneStatement(0xC3, n, true);
            }
        }

        /// <summary>SQL Server types of the columns of a result: declared type of the column, else the type of
        /// the select item's expression, else that of a column of the same name (null: tell from the values).
        /// items: the select items when they are the result's columns one for one (no *), else null.</summary>
        private List<string> ResultTypes(SQLiteDataReader r, Rewriter rw, List<Tok> names, out List<int[]> items)
        {
            int n = r.FieldCount, sel = -1, d = 0;
            for (int i = 0; i < names.Count && sel < 0; i++)
            {
                if (names[i].Is("(")) d++; else if (names[i].Is(")")) d--;
                else if (d == 0 && names[i].Is("SELECT")) sel = i;
            }
            rw.SetTokens(names);
            items = sel >= 0 ? rw.SelectItems(sel, names.Count) : new List<int[]>();
            if (items.Count != n || items.Any(it => it[1] - it[0] == 1 && names[it[0]].Is("*"))) items = null;
            List<string> types = new List<string>();
            for (int i = 0; i < n; i++)
            {
                string type = r.GetDataTypeName(i);
                if (type == "INTEGER" && !string.IsNullOrEmpty(r.GetTableName(i)))
                {
                    // an IDENTITY column (SQLite's INTEGER rowid): the type it was declared with
                    string db = r.GetDatabaseName(i);
                    var cols = Schema(db == "main" ? r.GetTableName(i) : db + "." + r.GetTableName(i));
                    type = cols?.FirstOrDefault(c => c.Key.Equals(r.GetOriginalName(i), StringComparison.OrdinalIgnoreCase)).Value ?? type;
                }
                if (string.IsNullOrEmpty(type) || Rewriter.Category(type) == null && type != "INTEGER") type = null;
                if (type == null && items != null) type = rw.SelectItemType(sel, names.Count, i);
                if (type == null) type = rw.ColumnTypeByName(r.GetName(i));
                types.Add(type);
            }
            return types;
        }

        public SQLiteCommand Command(string sql, Scope sc)
        {
            SQLiteCommand c = new SQLiteCommand(sql, Conn);
            foreach (string v in Variables(sql))
            {
                Var var = sc.Get(v);
                if (var != null && !var.IsTable) c.Parameters.AddWithValue(v, Conv.ToSqlite(var.Value));
            }
            return c;
        }

        /// <summary>Names of the @variables in SQLite text (outside strings and quoted names).</summary>
        private static IEnumerable<string> Variables(string sql)
        {
            HashSet<string> r = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            char q = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (q != '\0') { if (c == q) q = '\0'; continue; }
                if (c == '\'' || c == '"') { q = c; continue; }
                if (c == '@')
                {
                    int j = i + 1;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '#' || sql[j] == '$' || sql[j] == '@')) j++;
                    if (j > i + 1) r.Add(sql.Substring(i, j - i));
                    i = j - 1;
                }
            }
            return r;
        }

        private long SendResult(SQLiteDataReader r, Rewriter rw, List<Tok> names)
        {
            int n = r.FieldCount;
            List<int[]> items;
            List<string> types = ResultTypes(r, rw, names, out items);
            List<object[]> rows = new List<object[]>();
            while (r.Read())
            {
                object[] row = new object[n];
                for (int i = 0; i < n; i++) row[i] = Conv.Raw(r, i);
                rows.Add(row);
            }
            List<string> colNames = new List<string>();
            List<SqlType> tds = new List<SqlType>();
            for (int i = 0; i < n; i++)
            {
                string name = r.GetName(i);
                if (items != null)
                {
                    // SQL Server names an expression without alias ""
                    int[] it = items[i];
                    bool alias = rw.AliasAt(it[0], it[1]) > 0 || it[1] - it[0] >= 2 && names[it[0] + 1].Is("=");
                    if (!alias && !(it[1] - it[0] == 1 && names[it[0]].IsName)) name = "";
                }
                object[] col = rows.Select(x => x[i]).ToArray();
                SqlType st = Conv.Column(types[i], col);
                for (int k = 0; k < rows.Count; k++) rows[k][i] = col[k];
                colNames.Add(name);
                tds.Add(st);
            }
            W.ColMetaData(colNames, tds);
            foreach (object[] row in rows)
            {
                W.Byte(0xD1);
                for (int i = 0; i < n; i++) W.Value(tds[i], row[i]);
            }
            return rows.Count;
        }

        // ---------------------------------------------------------------- expressions and variables

        private bool Cond(List<Tok> cond, Scope sc)
        {
            Rewriter rw = new Rewriter(this, sc);
            string sql = "SELECT CASE WHEN (" + rw.Expr(rw.Names(cond)) + ") THEN 1 ELSE 0 END";
            RefreshServerViews(sql);
            using (SQLiteCommand c = Command(sql, sc)) return Convert.ToInt64(c.ExecuteScalar()) == 1;
        }

        private object Eval(List<Tok> expr, Scope sc) { string type; return Eval(expr, sc, out type); }

        private object Eval(List<Tok> expr, Scope sc, out string type)
        {
            Rewriter rw = new Rewriter(this, sc);
            List<Tok> names = rw.Names(expr);
            string sql = "SELECT " + rw.Expr(names);
            type = rw.TypeOf(0, names.Count);
            RefreshServerViews(sql);
            using (SQLiteCommand c = Command(sql, sc))
            using (SQLiteDataReader r = c.ExecuteReader())
                return r.Read() ? Conv.Raw(r, 0) : DBNull.Value;
        }

        private static List<List<Tok>> Split(List<Tok> t, int a, int b)
        {
            List<List<Tok>> r = new List<List<Tok>>();
            List<Tok> cur = new List<Tok>();
            int d = 0;
            for (int i = a; i < b; i++)
            {
                if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
                if (d == 0 && t[i].Is(",")) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t[i]);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }

        private static string TypeText(List<Tok> t, ref int i)
        {
            string type = t[i++].Text;
            if (i < t.Count && t[i].Is("("))
            {
                while (i < t.Count && !t[i].Is(")")) type += t[i++].Text;
                type += ")"; i++;
            }
            return type;
        }

        private void Declare(List<Tok> t, Scope sc)
        {
            foreach (List<Tok> d in Split(t, 1, t.Count))
            {
                string name = d[0].Text;
                int i = 1;
                if (i < d.Count && d[i].Is("AS")) i++;
                if (i < d.Count && d[i].Is("TABLE"))
                {
                    Var tv = sc.Declare(name, "table");
                    tv.IsTable = true;
                    List<Tok> create = new List<Tok> { new Tok(K.Word, "CREATE", 0), new Tok(K.Word, "TABLE", 0), new Tok(K.Quoted, "#" + name, 0) };
                    create.AddRange(d.GetRange(i + 1, d.Count - i - 1));
                    Rewriter rw = new Rewriter(this, sc);
                    string sql = rw.Rewrite(rw.Names(create)).Replace(Rewriter.Quote("#" + name), Rewriter.Quote(name.ToLowerInvariant()));
                    Exec("DROP TABLE IF EXISTS temp." + Rewriter.Quote(name.ToLowerInvariant()));
                    Exec(sql);
                    SchemaChanged();
                    continue;
                }
                if (i < d.Count && d[i].Is("CURSOR")) throw new SqlError(50000, "Cursors are not supported by the stand-in.");
                string type = TypeText(d, ref i);
                Var v = sc.Declare(name, type);
                if (i < d.Count && d[i].Is("=")) v.Value = Conv.To(type, Eval(d.GetRange(i + 1, d.Count - i - 1), sc));
            }
        }

        private void DropTableVars(Scope sc)
        {
            foreach (string tv in sc.Tables.ToList())
                try { Exec("DROP TABLE IF EXISTS temp." + Rewriter.Quote(tv.ToLowerInvariant())); } catch (SQLiteException) { }
        }

        private void SetStatement(List<Tok> t, Scope sc)
        {
            if (t.Count > 2 && t[1].Kind == K.Var)
            {
                Var v = sc.Get(t[1].Text);
                if (v == null) throw new SqlError(137, "Must declare the scalar variable \"" + t[1].Text + "\".");
                string op = t[2].Text;
                List<Tok> expr = t.GetRange(3, t.Count - 3);
                if (op.Length == 2 && op[1] == '=')
                {
                    // @v += x  ->  @v + (x)
                    List<Tok> e = new List<Tok> { t[1], new Tok(K.Op, op.Substring(0, 1), 0), new Tok(K.Op, "(", 0) };
                    e.AddRange(expr);
                    e.Add(new Tok(K.Op, ")", 0));
                    expr = e;
                }
                v.Value = Conv.To(v.Type, Eval(expr, sc));
                sc.RowCount = 1;
                return;
            }
            string opt = t.Count > 1 ? t[1].Text.ToUpperInvariant() : "";
            if (opt == "NOCOUNT") NoCount = t[2].Is("ON");
            // other options (ANSI_NULLS, XACT_ABORT, DATEFORMAT, TRANSACTION ISOLATION LEVEL, IDENTITY_INSERT ...) change nothing on SQLite
        }

        private void SelectAssign(List<Tok> t, Scope sc)
        {
            List<Tok> q = new List<Tok> { t[0] };
            List<Var> targets = new List<Var>();
            List<int> accumulate = new List<int>();
            int i = 1, d = 0;
            bool itemStart = true;
            for (; i < t.Count; i++)
            {
                if (d == 0 && (t[i].Is("FROM") || t[i].Is("WHERE") || t[i].Is("ORDER") || t[i].Is("GROUP"))) break;
                if (itemStart && t[i].Kind == K.Var && i + 1 < t.Count && t[i + 1].Is("="))
                {
                    Var v = sc.Get(t[i].Text);
                    if (v == null) throw new SqlError(137, "Must declare the scalar variable \"" + t[i].Text + "\".");
                    targets.Add(v);
                    i++;
                    itemStart = false;
                    if (i + 2 < t.Count && t[i + 1].Kind == K.Var && t[i + 1].Text.Equals(t[i - 1].Text, StringComparison.OrdinalIgnoreCase) && t[i + 2].Is("+"))
                    {
                        // SELECT @v = @v + x FROM ...: SQL Server adds x of every row to @v
                        accumulate.Add(targets.Count - 1);
                        i += 2;
                    }
                    continue;
                }
                itemStart = false;
                if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
                if (d == 0 && t[i].Is(",")) itemStart = true;
                q.Add(t[i]);
            }
            q.AddRange(t.GetRange(i, t.Count - i));
            Rewriter rw = new Rewriter(this, sc);
            string sql = rw.Rewrite(rw.Names(q));
            RefreshServerViews(sql);
            long rows = 0;
            using (SQLiteCommand c = Command(sql, sc))
            using (SQLiteDataReader r = c.ExecuteReader())
                while (r.Read())
                {
                    rows++;
                    // every row's value in turn; an accumulated one: string values joined, numbers added
                    for (int k = 0; k < targets.Count && k < r.FieldCount; k++)
                    {
                        object cur = targets[k].Value, val = Conv.Raw(r, k);
                        if (!accumulate.Contains(k)) targets[k].Value = Conv.To(targets[k].Type, val);
                        else if (cur is DBNull || val is DBNull) targets[k].Value = DBNull.Value;
                        else if (Rewriter.Category(targets[k].Type) == "str") targets[k].Value = Conv.To(targets[k].Type, Convert.ToString(cur) + Convert.ToString(Conv.To("nvarchar", val)));
                        else targets[k].Value = Conv.To(targets[k].Type, Convert.ToDecimal(Conv.To("decimal", cur)) + Convert.ToDecimal(Conv.To("decimal", val)));
                    }
                }
            sc.RowCount = rows;
        }

        private void RaisError(List<Tok> t, Scope sc)
        {
            int open = 1;
            List<Tok> inner = t[open].Is("(") ? t.GetRange(open + 1, t.FindLastIndex(x => x.Is(")")) - open - 1) : t.GetRange(1, t.Count - 1);
            List<List<Tok>> a = Split(inner, 0, inner.Count);
            object msg = Eval(a[0], sc);
            int severity = a.Count > 1 ? Convert.ToInt32(Eval(a[1], sc)) : 16;
            string text = Convert.ToString(msg);
            if (msg is long) text = "Error " + msg;
            List<object> args = a.Skip(3).Select(x => Eval(x, sc)).ToList();
            int ai = 0;
            text = System.Text.RegularExpressions.Regex.Replace(text, "%[-+ 0#]*\\d*(\\.\\d+)?(l|h)?[sdiuxXo]", m => ai < args.Count ? Convert.ToString(args[ai++]) : "");
            if (severity <= 10) { Info(text); return; }
            SqlError e = new SqlError(msg is long ? (int)(long)msg : 50000, text, Math.Min(severity, 25));
            if (sc.TryDepth > 0) throw e;
            Error(e);
        }

        // ---------------------------------------------------------------- procedures

        private void StoreProc(string source, bool replace)
        {
            Proc p = ParseProc(source);
            using (SQLiteCommand c = new SQLiteCommand((replace ? "INSERT OR REPLACE" : "INSERT") + " INTO __procs (name, type, definition) VALUES (@n, @t, @d)", Conn))
            {
                c.Parameters.AddWithValue("@n", p.Name);
                c.Parameters.AddWithValue("@t", p.Returns != null ? "FN" : "P");
                c.Parameters.AddWithValue("@d", source);
                try { c.ExecuteNonQuery(); }
                catch (SQLiteException) { throw new SqlError(2714, "There is already an object named '" + p.Name + "' in the database."); }
            }
            _procs[p.Name] = p;
            if (p.Returns != null) Funcs.BindUserFunction(Conn, this, p);
            DoneStatement(0, 0, false);
        }

        private Proc ParseProc(string def)
        {
            List<Tok> t = Parser.Lex(def);
            int i = 1;
            if (t[i].Is("OR")) i += 2;
            bool fn = t[i].Is("FUNCTION");
            i++;
            Rewriter rw = new Rewriter(this, new Scope());
            int nameEnd = i + 1;
            while (nameEnd < t.Count && t[nameEnd].Is(".")) nameEnd += 2;
            Proc p = new Proc { Name = rw.Names(t.GetRange(i, nameEnd - i))[0].Text, Definition = def };
            i = nameEnd;
            int end = i, d = 0;
            while (end < t.Count && !(d == 0 && (t[end].Is("AS") || t[end].Is("RETURNS") || t[end].Is("WITH")) && (fn ? d == 0 && (t[end].Is("RETURNS")) : true)))
            {
                if (t[end].Is("(")) d++; else if (t[end].Is(")")) d--;
                end++;
            }
            int ps = i, pe = end;
            if (ps < pe && t[ps].Is("(") ) { ps++; pe--; while (pe > ps && !t[pe].Is(")")) pe--; }
            foreach (List<Tok> a in Split(t, ps, pe))
            {
                if (a.Count == 0) continue;
                int k = 1;
                if (k < a.Count && a[k].Is("AS")) k++;
                ProcParam pp = new ProcParam { Name = a[0].Text, Type = TypeText(a, ref k) };
                if (k < a.Count && a[k].Is("=")) { k++; int s = k; while (k < a.Count && !a[k].Is("OUTPUT") && !a[k].Is("OUT") && !a[k].Is("READONLY")) k++; pp.Default = a.GetRange(s, k - s); }
                pp.Output = a.Any(x => x.Is("OUTPUT") || x.Is("OUT"));
                p.Params.Add(pp);
            }
            if (fn)
            {
                int r = end + 1;
                p.Returns = TypeText(t, ref r);
                if (p.Returns.Equals("TABLE", StringComparison.OrdinalIgnoreCase)) throw new SqlError(50000, "Table-valued functions are not supported by the stand-in.");
                end = r;
            }
            while (end < t.Count && !t[end].Is("AS")) end++;
            if (end >= t.Count) throw new SqlError(156, "Incorrect syntax near the keyword 'AS' in the definition of " + p.Name + ".");
            p.Body = Parser.Parse(def.Substring(t[end].Pos + 2));
            return p;
        }

        public Proc FindProc(string name)
        {
            Proc p;
            if (_procs.TryGetValue(name, out p)) return p;
            if (Conn == null) return null;
            using (SQLiteCommand c = new SQLiteCommand("SELECT definition FROM __procs WHERE name = @n", Conn))
            {
                c.Parameters.AddWithValue("@n", name);
                string def = c.ExecuteScalar() as string;
                if (def == null) return null;
                p = ParseProc(def);
            }
            _procs[name] = p;
            return p;
        }

        /// <summary>Runs a procedure; args are (name or null, value); outputs come back in outValues. Returns the status.</summary>
        private int CallProc(Proc p, List<KeyValuePair<string, object>> args, Dictionary<string, object> outValues)
        {
            Scope ps = new Scope();
            for (int i = 0; i < p.Params.Count; i++)
            {
                ProcParam pp = p.Params[i];
                Var v = ps.Declare(pp.Name, pp.Type);
                int at = args.FindIndex(a => a.Key != null && a.Key.Equals(pp.Name, StringComparison.OrdinalIgnoreCase));
                if (at < 0 && i < args.Count && args[i].Key == null) at = i;
                if (at >= 0 && !(args[at].Value is DefaultArg)) v.Value = Conv.To(pp.Type, args[at].Value);
                else if (pp.Default != null) v.Value = Conv.To(pp.Type, Eval(pp.Default, ps));
                else if (!pp.Output || at < 0) throw new SqlError(201, "Procedure or function '" + p.Name + "' expects parameter '" + pp.Name + "', which was not supplied.");
            }
            foreach (var a in args)
                if (a.Key != null && !p.Params.Any(x => x.Name.Equals(a.Key, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, a.Key + " is not a parameter for procedure " + p.Name + ".");
            string saveProc = _procName;
            bool saveIn = _inProc, saveNoCount = NoCount;
            _procName = p.Name;
            _inProc = true;
            object ret = null;
            try { ExecList(p.Body, ps); }
            catch (ReturnSignal r) { ret = r.Value; }
            finally
            {
                _procName = saveProc;
                _inProc = saveIn;
                NoCount = saveNoCount;
                DropTableVars(ps);
            }
            foreach (ProcParam pp in p.Params) if (pp.Output) outValues[pp.Name] = ps.Get(pp.Name).Value;
            return ret == null || ret is DBNull ? 0 : Convert.ToInt32(ret);
        }

        internal sealed class DefaultArg { }

        /// <summary>A scalar user function called from SQLite.</summary>
        public object CallFunction(Proc p, object[] args)
        {
            Scope ps = new Scope();
            for (int i = 0; i < p.Params.Count; i++)
                ps.Declare(p.Params[i].Name, p.Params[i].Type).Value = i < args.Length ? Conv.To(p.Params[i].Type, args[i]) : DBNull.Value;
            TdsWriter save = W;
            W = new TdsWriter();
            try { ExecList(p.Body, ps); }
            catch (ReturnSignal r) { return Conv.ToSqlite(Conv.To(p.Returns, r.Value)); }
            finally { W = save; }
            return DBNull.Value;
        }

        private int CallRpc(string name, List<RpcParam> ps)
        {
            string n = StripName(name);
            if (n.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                if (ps.Count == 0) throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
                Scope sc = new Scope();
                if (ps.Count > 1) DeclareParams(Convert.ToString(ps[1].Value), sc);
                foreach (RpcParam p in ps.Skip(2))
                {
                    Var v = sc.Get(p.Name) ?? sc.Declare(p.Name, p.Type.Name);
                    v.Value = Conv.To(v.Type, p.Value);
                }
                RunBatch(Convert.ToString(ps[0].Value), sc);
                foreach (RpcParam p in ps.Skip(2)) if (p.Output) p.Value = sc.Get(p.Name).Value;
                return 0;
            }
            List<KeyValuePair<string, object>> args = ps.Select(p => new KeyValuePair<string, object>(p.Name.Length > 0 ? p.Name : null, p.Value)).ToList();
            Dictionary<string, object> outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int status = Call(n, args, outs);
            foreach (RpcParam p in ps) { object v; if (p.Output && outs.TryGetValue(p.Name, out v)) p.Value = v; }
            return status;
        }

        private void DeclareParams(string decl, Scope sc)
        {
            List<Tok> t = Parser.Lex(decl);
            foreach (List<Tok> d in Split(t, 0, t.Count))
            {
                if (d.Count < 2) continue;
                int i = 1;
                if (d[i].Is("AS")) i++;
                sc.Declare(d[0].Text, TypeText(d, ref i));
            }
        }

        /// <summary>The object's own name, the last part of a [db].[dbo].[name].</summary>
        public static string StripName(string name)
        {
            List<Tok> t = Parser.Lex(name);
            return t.Count > 0 ? t[t.Count - 1].Text : name;
        }

        /// <summary>Calls a stored procedure or one of the system procedures the stand-in knows.</summary>
        private int Call(string name, List<KeyValuePair<string, object>> args, Dictionary<string, object> outs)
        {
            Proc p = FindProc(name);
            if (p != null) return CallProc(p, args, outs);
            switch (name.ToLowerInvariant())
            {
                case "sp_rename":
                    {
                        string from = Convert.ToString(args[0].Value), to = Convert.ToString(args[1].Value);
                        string kind = args.Count > 2 ? Convert.ToString(args[2].Value) : "";
                        List<Tok> ft = new Rewriter(this, new Scope()).Names(Parser.Lex(from));
                        if (kind.Equals("COLUMN", StringComparison.OrdinalIgnoreCase))
                            Exec("ALTER TABLE " + Rewriter.Quote(ft[0].Qual) + " RENAME COLUMN " + Rewriter.Quote(ft[0].Text) + " TO " + Rewriter.Quote(to));
                        else Exec("ALTER TABLE " + Rewriter.Quote(ft[0].Text) + " RENAME TO " + Rewriter.Quote(to));
                        SchemaChanged();
                        return 0;
                    }
                case "sp_addlogin": case "sp_password": case "sp_droplogin":
                    {
                        // sp_addlogin @loginame, @passwd; sp_password @old, @new, @loginame; sp_droplogin @loginame
                        Func<string, int, string> arg = (n, at) =>
                        {
                            KeyValuePair<string, object> named = args.FirstOrDefault(a => n.Equals(a.Key, StringComparison.OrdinalIgnoreCase));
                            object v = named.Key != null ? named.Value : at < args.Count && args[at].Key == null ? args[at].Value : null;
                            return v == null || v is DBNull || v is DefaultArg ? null : Convert.ToString(v);
                        };
                        string sp = name.ToLowerInvariant(), login = sp == "sp_password" ? arg("@loginame", 2) ?? User : arg("@loginame", 0);
                        string[] found = _srv.Logins().FirstOrDefault(l => l[0].Equals(login, StringComparison.OrdinalIgnoreCase));
                        if (sp == "sp_addlogin")
                        {
                            if (found != null) throw new SqlError(15025, "The server principal '" + login + "' already exists.");
                            _srv.Logins(login, arg("@passwd", 1) ?? "");
                            return 0;
                        }
                        if (found == null) throw new SqlError(15007, "'" + login + "' is not a valid login or you do not have permission.");
                        if (sp == "sp_droplogin") { _srv.Logins(login, null); return 0; }
                        string old = arg("@old", 0);
                        if (old != null && old != found[1]) throw new SqlError(15211, "Old (current) password incorrect for user. The password was not changed.");
                        _srv.Logins(login, arg("@new", 1) ?? "");
                        return 0;
                    }
                case "sp_adduser": case "sp_dropuser": case "sp_grantdbaccess": case "sp_addrolemember":
                case "sp_addsrvrolemember": case "sp_defaultdb": case "sp_changedbowner": case "sp_change_users_login":
                case "sp_configure": case "sp_dboption": case "sp_updatestats": case "sp_recompile": case "sp_refreshview": case "sp_dropremotelogin":
                    return 0;   // users, roles, permissions and server settings: every login may do everything, SQLite has no server settings
            }
            throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
        }

        private void ExecStatement(List<Tok> t, Scope sc)
        {
            int i = 1;
            Var status = null;
            if (t.Count > 2 && t[i].Kind == K.Var && t[i + 1].Is("=")) { status = sc.Get(t[i].Text); i += 2; }
            if (t[i].Is("("))
            {
                // EXEC ('dynamic ' + @sql)
                string text = Convert.ToString(Eval(t.GetRange(i, t.Count - i), sc));
                RunNested(text, new Scope());
                return;
            }
            if (t[i].Kind == K.Var && t.Count == i + 1)
            {
                RunNested(Convert.ToString(sc.Get(t[i].Text)?.Value), new Scope());
                return;
            }
            int nameEnd = i + 1;
            while (nameEnd < t.Count && t[nameEnd].Is(".")) nameEnd += 2;
            if (nameEnd < t.Count && t[nameEnd].Is(".")) nameEnd++;
            string name = new Rewriter(this, sc).Names(t.GetRange(i, nameEnd - i))[0].Text;
            List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
            List<KeyValuePair<string, Var>> outTargets = new List<KeyValuePair<string, Var>>();
            foreach (List<Tok> a in Split(t, nameEnd, t.Count))
            {
                if (a.Count == 0) continue;
                string pname = null;
                List<Tok> v = a;
                if (a.Count > 2 && a[0].Kind == K.Var && a[1].Is("=")) { pname = a[0].Text; v = a.GetRange(2, a.Count - 2); }
                bool output = v.Count > 1 && (v[v.Count - 1].Is("OUTPUT") || v[v.Count - 1].Is("OUT"));
                if (output) v = v.GetRange(0, v.Count - 1);
                // a bare name is a string: EXEC p N'x', sysadmin
                object val = v.Count == 1 && v[0].Is("DEFAULT") ? new DefaultArg() : v.Count == 1 && v[0].IsName && !v[0].Is("NULL") ? v[0].Text : Eval(v, sc);
                if (output && v.Count == 1 && v[0].Kind == K.Var) outTargets.Add(new KeyValuePair<string, Var>(pname ?? "#" + args.Count, sc.Get(v[0].Text)));
                args.Add(new KeyValuePair<string, object>(pname, val));
            }
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                Scope inner = new Scope();
                if (args.Count > 1) DeclareParams(Convert.ToString(args[1].Value), inner);
                foreach (var a in args.Skip(2)) { Var iv = inner.Get(a.Key) ?? inner.Declare(a.Key, "sql_variant"); iv.Value = Conv.To(iv.Type, a.Value); }
                RunNested(Convert.ToString(args[0].Value), inner);
                foreach (var o in outTargets) if (o.Value != null && inner.Get(o.Key) != null) o.Value.Value = Conv.To(o.Value.Type, inner.Get(o.Key).Value);
                return;
            }
            Dictionary<string, object> outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int rc = Call(name, args, outs);
            Proc p = FindProc(name);
            foreach (var o in outTargets)
            {
                if (o.Value == null) continue;
                string pn = o.Key;
                if (pn.StartsWith("#") && p != null) { int idx = int.Parse(pn.Substring(1)); pn = idx < p.Params.Count ? p.Params[idx].Name : pn; }
                object ov;
                if (outs.TryGetValue(pn, out ov)) o.Value.Value = Conv.To(o.Value.Type, ov);
            }
            if (status != null) status.Value = (long)rc;
            sc.RowCount = 0;
        }

        private void RunNested(string text, Scope inner)
        {
            try { ExecList(Parser.Parse(text), inner); }
            catch (ReturnSignal) { }
            finally { DropTableVars(inner); }
        }

        /// <summary>ALTER TABLE t ADD [CONSTRAINT c] DEFAULT (x) FOR col: SQLite keeps defaults in the table's
        /// definition, so the table is built anew with it (rows, indexes and triggers kept).</summary>
        private void AddDefault(List<Tok> toks, Scope sc)
        {
            Rewriter rw = new Rewriter(this, sc);
            List<Tok> t = rw.Names(toks);
            int def = t.FindIndex(x => x.Is("DEFAULT")), fr = t.FindLastIndex(x => x.Is("FOR"));
            string table = t[2].Text, col = t[fr + 1].Text;
            string expr = new Rewriter(this, sc).Expr(t.GetRange(def + 1, fr - def - 1));
            string sql = Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = '" + table.Replace("'", "''") + "' COLLATE NOCASE") as string;
            if (sql == null) throw new SqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            int open = sql.IndexOf('(');
            List<string> defs = Rewriter.SplitTop(sql.Substring(open + 1, sql.LastIndexOf(')') - open - 1));
            bool found = false;
            for (int i = 0; i < defs.Count; i++)
            {
                List<Tok> d = Parser.Lex(defs[i]);
                if (d.Count == 0 || !d[0].Text.Equals(col, StringComparison.OrdinalIgnoreCase)) continue;
                string text = defs[i];
                int at = text.IndexOf(" DEFAULT (", StringComparison.OrdinalIgnoreCase);
                if (at >= 0)
                {
                    int depth = 0, e = at + 9;
                    for (; e < text.Length; e++) { if (text[e] == '(') depth++; else if (text[e] == ')' && --depth == 0) break; }
                    text = text.Remove(at, e - at + 1);
                }
                defs[i] = text + " DEFAULT (" + expr + ")";
                found = true;
            }
            if (!found) throw new SqlError(1752, "Column '" + col + "' in table '" + table + "' is invalid for creating a default constraint.");
            List<string> indexes = new List<string>();
            using (SQLiteCommand c = new SQLiteCommand("SELECT sql FROM sqlite_master WHERE type IN ('index', 'trigger') AND tbl_name = @t COLLATE NOCASE AND sql IS NOT NULL", Conn))
            {
                c.Parameters.AddWithValue("@t", table);
                using (SQLiteDataReader r = c.ExecuteReader()) while (r.Read()) indexes.Add(r.GetString(0));
            }
            string old = Rewriter.Quote(table + "__rebuild");
            Exec("PRAGMA legacy_alter_table = ON");
            Exec("SAVEPOINT add_default");
            try
            {
                Exec("ALTER TABLE " + Rewriter.Quote(table) + " RENAME TO " + old);
                Exec(sql.Substring(0, open + 1) + string.Join(", ", defs) + ")");
                Exec("INSERT INTO " + Rewriter.Quote(table) + " SELECT * FROM " + old);
                Exec("DROP TABLE " + old);
                foreach (string ix in indexes) Exec(ix);
                Exec("RELEASE add_default");
            }
            catch { Exec("ROLLBACK TO add_default"); Exec("RELEASE add_default"); throw; }
            finally { Exec("PRAGMA legacy_alter_table = OFF"); SchemaChanged(); }
            DoneStatement(0, 0, false);
        }

        // ---------------------------------------------------------------- databases

        private void Use(string db)
        {
            if (db.Equals(Db, StringComparison.OrdinalIgnoreCase)) return;
            string file = _srv.DbFile(db);
            if (file == null && IsSystemDb(db)) file = _srv.Create(db, false, new List<string>());
            if (file == null) throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            if (TranCount > 0) throw new SqlError(50000, "USE inside a transaction is not supported by the stand-in.");
            string old = Db;
            CloseDb();
            OpenFile(file, Path.GetFileNameWithoutExtension(file));
            W.EnvChange(1, Db, old);
        }

        private string DiskPath(List<Tok> t, Scope sc)
        {
            int i = t.FindIndex(x => x.Is("DISK"));
            if (i < 0 || i + 2 >= t.Count) throw new SqlError(50000, "Only DISK = 'path' is supported by the stand-in.");
            string path = Convert.ToString(Eval(new List<Tok> { t[i + 2] }, sc));
            return path.Replace('\\', '/');
        }

        private void Backup(List<Tok> t, Scope sc)
        {
            string db = t[2].Kind == K.Var ? Convert.ToString(sc.Get(t[2].Text)?.Value) : t[2].Text;
            string file = _srv.DbFile(db);
            if (file == null) throw new SqlError(911, "Database '" + db + "' does not exist.");
            string path = DiskPath(t, sc);
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir)) throw new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 3 (The system cannot find the path specified.).");
            if (File.Exists(path)) File.Delete(path);
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file + ";Pooling=False"))
            {
                c.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("VACUUM INTO @p", c)) { cmd.Parameters.AddWithValue("@p", Path.GetFullPath(path)); cmd.ExecuteNonQuery(); }
            }
            Info("BACKUP DATABASE successfully processed.");
        }

        private void Restore(List<Tok> t, Scope sc)
        {
            if (t[1].Is("FILELISTONLY") || t[1].Is("HEADERONLY") || t[1].Is("VERIFYONLY"))
            {
                string bak = DiskPath(t, sc);
                if (!File.Exists(bak)) throw new SqlError(3201, "Cannot open backup device '" + bak + "'. Operating system error 2 (The system cannot find the file specified.).");
                if (t[1].Is("VERIFYONLY")) { Info("The backup set on file 1 is valid."); return; }
                // the backup is one SQLite file: one data file, and the log SQL Server would list beside it
                string logical = Path.GetFileNameWithoutExtension(bak);
                string sql = t[1].Is("FILELISTONLY")
                    ? "SELECT @n AS LogicalName, @p AS PhysicalName, 'D' AS Type, 'PRIMARY' AS FileGroupName, @s AS Size UNION ALL SELECT @n || '_log', @p, 'L', NULL, 0"
                    : "SELECT @n AS DatabaseName, 1 AS BackupType, @s AS BackupSize, 1 AS Position";
                using (SQLiteCommand c = new SQLiteCommand(sql, Conn))
                {
                    c.Parameters.AddWithValue("@n", logical); c.Parameters.AddWithValue("@p", Path.GetFullPath(bak)); c.Parameters.AddWithValue("@s", new FileInfo(bak).Length);
                    using (SQLiteDataReader r = c.ExecuteReader())
                    {
                        Rewriter rw = new Rewriter(this, sc);
                        long rows = SendResult(r, rw, new List<Tok>());
                        DoneStatement(0xC1, rows, true);
                    }
                }
                return;
            }
            if (!t[1].Is("DATABASE")) throw new SqlError(50000, "Only RESTORE DATABASE, FILELISTONLY, HEADERONLY and VERIFYONLY are supported by the stand-in.");
            string db = t[2].Kind == K.Var ? Convert.ToString(sc.Get(t[2].Text)?.Value) : t[2].Text;
            string path = DiskPath(t, sc);
            if (!File.Exists(path)) throw new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 2 (The system cannot find the file specified.).");
            if (db.Equals(Db, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3102, "RESTORE cannot process database '" + db + "' because it is in use by this session.");
            lock (_srv.FileLock)
            {
                string file = _srv.DbFile(db) ?? _srv.NewDbFile(db);
                using (SQLiteConnection src = new SQLiteConnection("Data Source=" + Path.GetFullPath(path) + ";Pooling=False;Read Only=True"))
                using (SQLiteConnection dst = new SQLiteConnection("Data Source=" + file + ";Pooling=False"))
                {
                    src.Open(); dst.Open();
                    try { src.BackupDatabase(dst, "main", "main", -1, null, 0); }
                    catch (SQLiteException e) { throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally. " + Message(e)); }
                }
            }
            Info("RESTORE DATABASE successfully processed.");
        }

        private void DropDatabase(string db)
        {
            string file = _srv.DbFile(db);
            if (file == null) throw new SqlError(3701, "Cannot drop the database '" + db + "', because it does not exist or you do not have permission.");
            if (db.Equals(Db, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3702, "Cannot drop database \"" + db + "\" because it is currently in use.");
            lock (_srv.FileLock)
            {
                File.Delete(file);
                File.Delete(file + "-wal");
                File.Delete(file + "-shm");
            }
        }
    }
}
