// Stand-in for SQL Server (stubs/SqlServer): rewrites one T-SQL statement into SQLite's dialect
// (names, TOP, hints, functions, + on strings, SELECT INTO, UPDATE/DELETE with joins, CREATE TABLE/INDEX),
// and works out the SQL Server type of an expression for the column metadata of a result.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    internal sealed class Rewriter
    {
        private readonly Session S;
        private readonly Scope Sc;
        private List<Tok> T;
        public readonly List<string> Tables = new List<string>();
        public readonly Dictionary<string, string> Aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Tok Into;      // target of SELECT ... INTO

        public Rewriter(Session s, Scope sc) { S = s; Sc = sc; }

        public string IntoName { get { return Into == null ? null : Name(Into); } }

        private static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ON", "WHERE", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "OUTER", "JOIN", "SET", "GROUP", "ORDER", "WITH", "UNION", "EXCEPT",
            "INTERSECT", "HAVING", "VALUES", "SELECT", "FROM", "AS", "AND", "OR", "NOT", "IN", "IS", "LIKE", "BETWEEN", "OUTPUT", "INTO",
            "WHEN", "THEN", "ELSE", "END", "LIMIT", "OPTION", "FOR", "DEFAULT", "EXEC", "EXECUTE", "INSERT", "UPDATE", "DELETE", "IF",
            "BEGIN", "DECLARE", "RETURN", "PRINT", "NOLOCK", "ASC", "DESC", "COLLATE", "USING", "APPLY", "PIVOT", "TABLESAMPLE", "OFFSET", "FETCH", "WHILE", "DROP", "CREATE", "ALTER", "TRUNCATE"
        };

        // ---------------------------------------------------------------- names

        /// <summary>Joins dotted names (db.dbo.t, dbo.t, a.col, db..t) into one token: Text = last part,
        /// Qual = qualifier kept for SQLite (alias or attached database); maps system views to the session's views.</summary>
        public List<Tok> Names(List<Tok> toks)
        {
            List<Tok> r = new List<Tok>();
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (!(t.IsName && i + 1 < toks.Count && toks[i + 1].Is("."))) { r.Add(t.Clone()); continue; }
                List<string> parts = new List<string> { t.Text };
                int j = i;
                while (j + 1 < toks.Count && toks[j + 1].Is("."))
                {
                    if (j + 2 < toks.Count && (toks[j + 2].IsName || toks[j + 2].Is("*"))) { parts.Add(toks[j + 2].Text); j += 2; }
                    else if (j + 2 < toks.Count && toks[j + 2].Is(".")) { parts.Add(""); j += 1; }
                    else break;
                }
                i = j;
                r.Add(NameTok(parts, t));
            }
            return r;
        }

        private Tok NameTok(List<string> parts, Tok at)
        {
            string last = parts[parts.Count - 1];
            Tok n = new Tok(K.Quoted, last, at.Pos);
            if (last == "*") n.Kind = K.Op;
            if (parts.Count > 4) throw new SqlError(117, "The name '" + string.Join(".", parts) + "' contains more than the maximum number of prefixes.");
            if (parts.Count == 4) parts.RemoveAt(0);
            string schema = parts[parts.Count - 2], db = parts.Count > 2 ? parts[0] : null;
            string sys = SystemView(schema, last);
            if (sys != null) { n.Text = sys; return n; }
            if (db != null && db.Equals("dbo", StringComparison.OrdinalIgnoreCase)) { n.Qual = schema; return n; }     // dbo.t.col
            if (db == null && !schema.Equals("dbo", StringComparison.OrdinalIgnoreCase) && schema.Length > 0) { n.Qual = schema; return n; }  // alias.col
            if (db != null && db.Length > 0 && !db.Equals(S.Db, StringComparison.OrdinalIgnoreCase) && !db.Equals("tempdb", StringComparison.OrdinalIgnoreCase)) n.Qual = S.Attach(db);
            n.Table = true;
            return n;
        }

        public static string SystemView(string schema, string name)
        {
            string s = schema.ToLowerInvariant(), x = name.ToLowerInvariant();
            if (s == "sys" || s == "information_schema") return s + "_" + x;
            if ((s == "dbo" || s == "") && (x == "sysobjects" || x == "syscolumns" || x == "sysdatabases" || x == "sysprocesses" || x == "sysindexes" || x == "syslogins")) return x;
            return null;
        }

        // ---------------------------------------------------------------- tables in the statement

        private void CollectTables()
        {
            for (int i = 0; i < T.Count; i++)
            {
                Tok t = T[i];
                if (!t.IsName || t.Qual != null && !t.Table) continue;
                if (i + 1 < T.Count && T[i + 1].Is("(") && t.Kind == K.Word) continue;
                string name = t.Kind == K.Var ? null : t.Text;
                if (name == null || S.Schema(TableName(t)) == null) continue;
                if (i > 0 && T[i - 1].Is("AS")) continue;
                string tn = TableName(t);
                if (!Tables.Contains(tn, StringComparer.OrdinalIgnoreCase)) Tables.Add(tn);
                int k = i + 1;
                if (k < T.Count && T[k].Is("AS")) k++;
                if (k < T.Count && T[k].IsName && T[k].Qual == null && !NotAlias.Contains(T[k].Text) && !(k + 1 < T.Count && T[k + 1].Is("(")))
                    Aliases[T[k].Text] = tn;
            }
        }

        private string TableName(Tok t) { return t.Qual != null && t.Table ? t.Qual + "." + t.Text : t.Text; }

        private string ColumnType(Tok t)
        {
            if (t.Kind == K.Var) { Var v = Sc.Get(t.Text); return v == null ? null : v.Type; }
            if (!t.IsName) return null;
            List<string> look = new List<string>();
            if (t.Qual != null) { string tab; look.Add(Aliases.TryGetValue(t.Qual, out tab) ? tab : t.Qual); }
            else look.AddRange(Tables);
            foreach (string tab in look)
            {
                var cols = S.Schema(tab);
                if (cols == null) continue;
                foreach (var c in cols) if (c.Key.Equals(t.Text, StringComparison.OrdinalIgnoreCase)) return c.Value;
            }
            return DerivedColumnType(t.Qual, t.Text);
        }

        private int _lo, _hi = -1;   // the part of T whose derived tables a column name is looked up in (-1: to the end)

        /// <summary>Type of a column of a derived table, FROM/JOIN/, (SELECT ...) alias (qual: that alias, null: any): the
        /// type of its select item of that name, or of that column of the derived tables inside it when it selects *.</summary>
        private string DerivedColumnType(string qual, string col)
        {
            int lo = _lo, hi = _hi;
            for (int i = lo; i < (hi < 0 ? T.Count : hi); i++)
            {
                if (!(i > 0 && (T[i - 1].Is("FROM") || T[i - 1].Is("JOIN") || T[i - 1].Is(",")) && T[i].Is("(") && i + 1 < T.Count && T[i + 1].Is("SELECT"))) continue;
                int close = Match(i), k = close + 1;
                if (k < T.Count && T[k].Is("AS")) k++;
                if (k >= T.Count || !T[k].IsName || NotAlias.Contains(T[k].Text) || qual != null && !T[k].Text.Equals(qual, StringComparison.OrdinalIgnoreCase)) continue;
                List<int[]> items = SelectItems(i + 1, close);
                int found = -1;
                bool star = false;
                for (int n = 0; n < items.Count && found < 0; n++)
                {
                    int s = items[n][0], e = items[n][1], al = AliasAt(s, e);
                    string name = e - s >= 2 && T[s].IsName && T[s + 1].Is("=") ? T[s].Text : al > 0 ? T[al].Text : e - s == 1 && T[s].IsName ? T[s].Text : null;
                    if (col.Equals(name, StringComparison.OrdinalIgnoreCase)) found = n;
                    star |= T[e - 1].Is("*");
                }
                if (found < 0 && !star) continue;
                _lo = i + 1; _hi = close;
                try
                {
                    string type = found >= 0 ? SelectItemType(i + 1, close, found) : DerivedColumnType(null, col);
                    if (type != null || found >= 0) return type;
                }
                finally { _lo = lo; _hi = hi; }
            }
            return null;
        }

        public void SetTokens(List<Tok> toks) { T = toks; }
        public List<Tok> Tokens { get { return T; } }

        public string ColumnTypeByName(string name)
        {
            return string.IsNullOrEmpty(name) ? null : ColumnType(new Tok(K.Word, name, 0));
        }

        // ---------------------------------------------------------------- types of expressions

        public static string Category(string type)
        {
            if (type == null) return null;
            switch (Conv.Base(type))
            {
                case "int": case "integer": case "smallint": case "tinyint": case "bigint": return "int";
                case "bit": return "bit";
                case "decimal": case "numeric": case "money": case "smallmoney": return "dec";
                case "float": case "real": case "double": return "float";
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": case "time": return "date";
                case "uniqueidentifier": return "guid";
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": case "blob": return "bin";
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "xml": case "sysname": case "string": return "str";
            }
            return null;
        }

        private static readonly Dictionary<string, string> FuncTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"GETDATE","datetime"},{"GETUTCDATE","datetime"},{"SYSDATETIME","datetime"},{"DATEADD","datetime"},
            {"DATEDIFF","int"},{"DATEPART","int"},{"YEAR","int"},{"MONTH","int"},{"DAY","int"},{"LEN","int"},{"CHARINDEX","int"},{"COUNT","int"},
            {"DATALENGTH","int"},{"PATINDEX","int"},{"ASCII","int"},{"UNICODE","int"},{"ROW_NUMBER","bigint"},{"RANK","bigint"},{"DENSE_RANK","bigint"},
            {"OBJECT_ID","int"},{"ISNUMERIC","int"},{"ISDATE","int"},{"COUNT_BIG","bigint"},{"SCOPE_IDENTITY","decimal(38,0)"},{"IDENT_CURRENT","decimal(38,0)"},
            {"SUBSTRING","nvarchar"},{"LEFT","nvarchar"},{"RIGHT","nvarchar"},{"UPPER","nvarchar"},{"LOWER","nvarchar"},{"LTRIM","nvarchar"},{"RTRIM","nvarchar"},
            {"REPLACE","nvarchar"},{"STUFF","nvarchar"},{"REPLICATE","nvarchar"},{"SPACE","nvarchar"},{"CHAR","nvarchar"},{"NCHAR","nvarchar"},{"STR","nvarchar"},
            {"CONCAT","nvarchar"},{"DB_NAME","nvarchar"},{"QUOTENAME","nvarchar"},{"REVERSE","nvarchar"},{"DATENAME","nvarchar"},{"ERROR_MESSAGE","nvarchar"},
            {"OBJECT_NAME","nvarchar"},{"HOST_NAME","nvarchar"},{"SUSER_SNAME","nvarchar"},{"NEWID","uniqueidentifier"},{"STRING_AGG","nvarchar"},
            {"POWER","float"},{"SQRT","float"},{"RAND","float"},{"EXP","float"},{"LOG","float"},{"PI","float"},{"ERROR_NUMBER","int"}
        };

        /// <summary>SQL Server type of the T-SQL expression T[a..b), or null if it cannot be told from the text.</summary>
        public string TypeOf(int a, int b)
        {
            while (a < b && T[a].Is("(") && Match(a) == b - 1 && !(a + 1 < b && T[a + 1].Is("SELECT"))) { a++; b--; }
            if (a >= b) return null;
            // binary operators at depth 0
            List<string> ops = new List<string>();
            List<int> cuts = new List<int>();
            int d = 0;
            for (int i = a; i < b; i++)
            {
                if (T[i].Is("(")) d++;
                else if (T[i].Is(")")) d--;
                else if (T[i].Is("CASE") && T[i].Kind == K.Word) { i = CaseEnd(i); continue; }
                else if (d == 0 && i > a && T[i].Kind == K.Op && "+-*/%||".Contains(T[i].Text) && T[i].Text != "|" && !IsOperator(T[i - 1])) { ops.Add(T[i].Text); cuts.Add(i); }
            }
            if (cuts.Count > 0)
            {
                string best = null;
                int start = a;
                cuts.Add(b);
                foreach (int c in cuts)
                {
                    string ty = TypeOf(start, c);
                    start = c + 1;
                    if (ty == null) continue;
                    if (ops.Contains("||") || Category(ty) == "str" && ops.Contains("+")) return "nvarchar";
                    if (Category(ty) == "date" && (ops.Contains("+") || ops.Contains("-"))) return "datetime";
                    best = Wider(best, ty);
                }
                return best;
            }
            Tok t = T[a];
            if (b - a == 1)
            {
                if (t.Kind == K.Str) return "varchar";
                if (t.Kind == K.Num) return t.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? "varbinary" : t.Text.Contains("e") || t.Text.Contains("E") ? "float"
                    : t.Text.Contains(".") ? "decimal(38," + (t.Text.Length - t.Text.IndexOf('.') - 1) + ")" : "int";
                if (t.Kind == K.Var)
                {
                    string v = t.Text.ToUpperInvariant();
                    if (v == "@@IDENTITY") return "decimal(38,0)";
                    if (v.StartsWith("@@")) return v == "@@VERSION" || v == "@@SERVERNAME" ? "nvarchar" : "int";
                }
                return ColumnType(t);
            }
            if (t.Is("-") || t.Is("+")) return TypeOf(a + 1, b);
            if (t.Is("CASE"))
            {
                // the type of its first typed THEN or ELSE result; of numbers, the widest
                string best = null;
                for (int i = a + 1; i < b; i++)
                {
                    if (T[i].Is("(")) i = Match(i);
                    else if (T[i].Is("CASE")) i = CaseEnd(i);
                    else if (T[i].Is("THEN") || T[i].Is("ELSE"))
                    {
                        int e = ExprEnd(i + 1, b);
                        string ty = TypeOf(i + 1, e);
                        if (best == null || Numeric(best) && Numeric(ty)) best = Wider(best, ty);
                        i = e - 1;
                    }
                }
                return best;
            }
            if (t.Is("(") && a + 1 < b && T[a + 1].Is("SELECT")) return SelectItemType(a + 1, Match(a), 0);
            if (t.Kind == K.Word && a + 1 < b && T[a + 1].Is("("))
            {
                // a window function, f(...) OVER (...), has the type of f(...)
                int close = Match(a + 1);
                if (close + 2 < b && T[close + 1].Is("OVER") && T[close + 2].Is("(") && Match(close + 2) == b - 1) return TypeOf(a, close + 1);
            }
            if (t.Kind == K.Word && a + 1 < b && T[a + 1].Is("(") && Match(a + 1) == b - 1)
            {
                string f = t.Text.ToUpperInvariant();
                List<int[]> args = Args(a + 1);
                if (f == "CAST" || f == "TRY_CAST") { int asAt = LastAs(a + 2, b - 1); return asAt < 0 ? null : Text(asAt + 1, b - 1); }
                if (f == "CONVERT" || f == "TRY_CONVERT") return args.Count > 0 ? Text(args[0][0], args[0][1]) : null;
                if (f == "SUM" || f == "MAX" || f == "MIN" || f == "AVG" || f == "ISNULL" || f == "COALESCE" || f == "ABS" || f == "ROUND" || f == "CEILING" || f == "FLOOR" || f == "NULLIF")
                {
                    foreach (int[] g in args)
                    {
                        int s0 = g[0];
                        if (s0 < g[1] && T[s0].Is("DISTINCT")) s0++;
                        string ty = TypeOf(s0, g[1]);
                        if (ty != null && !(T[s0].Kind == K.Num && args.Count > 1 && (f == "ISNULL" || f == "COALESCE"))) return Aggregate(f, ty);
                        if (f != "ISNULL" && f != "COALESCE") break;
                    }
                    if (f == "ISNULL" || f == "COALESCE") foreach (int[] g in args) { string ty = TypeOf(g[0], g[1]); if (ty != null) return ty; }
                    return null;
                }
                if (f == "IIF" && args.Count > 1) return TypeOf(args[1][0], args[1][1]);
                string r;
                if (FuncTypes.TryGetValue(f, out r)) return r;
                return S.FunctionType(f);
            }
            return null;
        }

        /// <summary>SUM and AVG of an integer are int (bigint stays), of a decimal decimal(38, s) (AVG: s at least 6).</summary>
        private static string Aggregate(string f, string type)
        {
            if (f != "SUM" && f != "AVG") return type;
            string c = Category(type);
            if (c == "int") return type.StartsWith("bigint", StringComparison.OrdinalIgnoreCase) ? type : "int";
            if (c == "dec" && !type.EndsWith("money", StringComparison.OrdinalIgnoreCase)) return "decimal(38," + (f == "AVG" ? Math.Max(6, Scale(type)) : Scale(type)) + ")";
            return type;
        }

        public static int Scale(string type)
        {
            int c = type.IndexOf(',');
            int s;
            return c > 0 && int.TryParse(type.Substring(c + 1).TrimEnd(')', ' '), out s) ? s : type.StartsWith("money", StringComparison.OrdinalIgnoreCase) ? 4 : 0;
        }

        private static string Wider(string a, string b)
        {
            if (a == null) return b;
            string[] order = { "bit", "int", "dec", "float" };
            int ia = Array.IndexOf(order, Category(a)), ib = Array.IndexOf(order, Category(b));
            if (ia < 0) return b;
            if (ib < 0) return a;
            if (ia == ib && ia == 2) return "decimal(38," + Math.Max(Scale(a), Scale(b)) + ")";
            if (ia == ib && ia == 1) return a.Equals("bigint", StringComparison.OrdinalIgnoreCase) ? a : b;
            return ia >= ib ? a : b;
        }

        private static bool Numeric(string type) { string c = Category(type); return c == "bit" || c == "int" || c == "dec" || c == "float"; }

        private static bool IsOperator(Tok t)
        {
            return t.Kind == K.Op && t.Text != ")" || t.Is("AND") || t.Is("OR") || t.Is("NOT") || t.Is("THEN") || t.Is("ELSE") || t.Is("WHEN") || t.Is("SELECT") || t.Is("RETURN");
        }

        /// <summary>Type of the n-th item of the select list of the SELECT at T[sel].</summary>
        public string SelectItemType(int sel, int end, int n)
        {
            List<int[]> items = SelectItems(sel, end);
            if (n >= items.Count) return null;
            int a = items[n][0], b = items[n][1];
            if (b - a >= 2 && T[a].IsName && T[a + 1].Is("=")) a += 2;
            else if (AliasAt(a, b) > 0) b = AliasAt(a, b) - (T[AliasAt(a, b) - 1].Is("AS") ? 1 : 0);
            return TypeOf(a, b);
        }

        /// <summary>Index of the alias of the select item T[a..b) (after AS, or a bare name after the expression), or -1.</summary>
        public int AliasAt(int a, int b)
        {
            if (b - a < 2) return -1;
            Tok last = T[b - 1], prev = T[b - 2];
            if (!(last.IsName && last.Qual == null || last.Kind == K.Str) || last.Is("END") && last.Kind == K.Word) return -1;
            if (prev.Is("AS")) return b - 1;
            if (prev.Kind == K.Op && prev.Text != ")" && !(prev.Text == "*" && prev.Qual != null) || prev.Is("CASE")) return -1;
            return b - 1;
        }

        /// <summary>Ranges of the items of the select list of the SELECT at T[sel] (stars expanded to the columns of the tables).</summary>
        public List<int[]> SelectItems(int sel, int end)
        {
            List<int[]> items = new List<int[]>();
            int i = sel + 1;
            if (i < end && (T[i].Is("DISTINCT") || T[i].Is("ALL"))) i++;
            if (i < end && T[i].Is("TOP")) { i++; if (i < end && T[i].Is("(")) i = Match(i) + 1; else i++; if (i < end && T[i].Is("PERCENT")) i++; if (i < end && T[i].Is("WITH")) i += 2; }
            int start = i, d = 0;
            for (; i <= end; i++)
            {
                bool stop = i == end || d == 0 && (T[i].Is("FROM") || T[i].Is("INTO") || T[i].Is("WHERE") || T[i].Is("GROUP") || T[i].Is("ORDER") || T[i].Is("UNION") || T[i].Is("HAVING") || T[i].Is("EXCEPT") || T[i].Is("INTERSECT") || T[i].Is(";"));
                if (stop || d == 0 && T[i].Is(","))
                {
                    if (i > start) items.Add(new[] { start, i });
                    start = i + 1;
                    if (stop) break;
                    continue;
                }
                if (T[i].Is("(")) d++;
                else if (T[i].Is(")")) d--;
                else if (T[i].Is("CASE")) { i = CaseEnd(i); }
            }
            return items;
        }

        private int CaseEnd(int i)
        {
            int depth = 0;
            for (; i < T.Count; i++)
            {
                if (T[i].Is("CASE") && T[i].Kind == K.Word) depth++;
                else if (T[i].Is("END") && T[i].Kind == K.Word && --depth == 0) return i;
            }
            return T.Count - 1;
        }

        private int ExprEnd(int i, int b)
        {
            int d = 0;
            for (; i < b; i++)
            {
                if (T[i].Is("(")) d++;
                else if (T[i].Is(")")) d--;
                else if (T[i].Is("CASE")) i = CaseEnd(i);
                else if (d == 0 && (T[i].Is("WHEN") || T[i].Is("ELSE") || T[i].Is("END"))) return i;
            }
            return b;
        }

        private int Match(int open)
        {
            int d = 0;
            for (int i = open; i < T.Count; i++)
            {
                if (T[i].Is("(")) d++;
                else if (T[i].Is(")") && --d == 0) return i;
            }
            throw new SqlError(102, "Incorrect syntax: missing ')'.");
        }

        private List<int[]> Args(int open)
        {
            List<int[]> r = new List<int[]>();
            int close = Match(open), start = open + 1, d = 0;
            for (int i = open + 1; i <= close; i++)
            {
                if (i == close || d == 0 && T[i].Is(","))
                {
                    if (i > start || r.Count > 0) r.Add(new[] { start, i });
                    start = i + 1;
                    continue;
                }
                if (T[i].Is("(")) d++;
                else if (T[i].Is(")")) d--;
            }
            return r;
        }

        private int LastAs(int a, int b)
        {
            int d = 0, found = -1;
            for (int i = a; i < b; i++)
            {
                if (T[i].Is("(")) d++;
                else if (T[i].Is(")")) d--;
                else if (d == 0 && T[i].Is("AS")) found = i;
            }
            return found;
        }

        private string Text(int a, int b)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = a; i < b; i++) sb.Append(T[i].Text);
            return sb.ToString();
        }

        // ---------------------------------------------------------------- + on strings

        private static readonly HashSet<string> Bounds = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ",", "=", "<", ">", "<=", ">=", "<>", "!=", "AND", "OR", "NOT", "WHEN", "THEN", "ELSE", "END", "AS", "FROM", "WHERE", "SELECT", "SET",
            "ON", "VALUES", "LIKE", "IN", "IS", "BETWEEN", "ORDER", "GROUP", "BY", "HAVING", "JOIN", "UNION", "RETURN", "PRINT", "IF", "WHILE", "CASE", ";", "+=", "EXISTS"
        };

        /// <summary>Turns '+' into '||' in every chain of operands of which one is a string.</summary>
        private void Concat()
        {
            for (int i = 0; i < T.Count; i++)
            {
                if (!(T[i].Kind == K.Op && (T[i].Text == "+" || T[i].Text == "+=")) || T[i].Concat) continue;
                // chain bounds at this depth
                int a = i, d = 0;
                while (a > 0)
                {
                    Tok p = T[a - 1];
                    if (p.Is(")")) d++;
                    else if (p.Is("(")) { if (d == 0) break; d--; }
                    else if (d == 0 && (Bounds.Contains(p.Text) && p.Kind != K.Str && p.Kind != K.Quoted || p.Kind == K.Op && p.Text != "+" && p.Text != ")" && p.Text != "." )) break;
                    if (p.Is("CASE") && d == 0) break;
                    a--;
                }
                int b = i + 1; d = 0;
                while (b < T.Count)
                {
                    Tok p = T[b];
                    if (p.Is("(")) d++;
                    else if (p.Is(")")) { if (d == 0) break; d--; }
                    else if (p.Is("CASE") && p.Kind == K.Word) { b = CaseEnd(b) + 1; continue; }
                    else if (d == 0 && (Bounds.Contains(p.Text) && p.Kind != K.Str && p.Kind != K.Quoted || p.Kind == K.Op && p.Text != "+" && p.Text != "(")) break;
                    b++;
                }
                if (T[i].Text == "+=") a = i - 1;
                // operands split by + at depth 0
                List<int> plus = new List<int>();
                bool str = false;
                d = 0;
                int start = a;
                for (int k = a; k <= b; k++)
                {
                    if (k < b && T[k].Is("(")) { d++; continue; }
                    if (k < b && T[k].Is(")")) { d--; continue; }
                    if (k < b && T[k].Is("CASE") && T[k].Kind == K.Word) { k = CaseEnd(k); continue; }
                    if (k == b || d == 0 && T[k].Kind == K.Op && (T[k].Text == "+" || T[k].Text == "+="))
                    {
                        if (k < b) plus.Add(k);
                        if (k > start && Category(TypeOf(start, k)) == "str") str = true;
                        start = k + 1;
                    }
                }
                foreach (int k in plus) T[k].Concat = str;
            }
        }

        // ---------------------------------------------------------------- rewriting

        /// <summary>The SQLite text of a T-SQL statement (tokens already through Names).</summary>
        public string Rewrite(List<Tok> toks)
        {
            Prepare(toks);
            Tok f = T[0];
            string verb = f.Text.ToUpperInvariant();
            if (f.Kind == K.Word)
            {
                if (verb == "CREATE" || verb == "ALTER" || verb == "DROP" || verb == "TRUNCATE") { string ddl = Ddl(); if (ddl != null) return ddl; }
                if (verb == "SELECT") { string into = SelectInto(); if (into != null) return into; }
                if (verb == "INSERT") return Insert();
                if (verb == "DELETE") return Delete();
                if (verb == "UPDATE") return Update();
            }
            return Emit(0, T.Count);
        }

        public string Expr(List<Tok> toks)
        {
            Prepare(toks);
            return Emit(0, T.Count);
        }

        /// <summary>The rewrites on the tokens that statements and expressions share.</summary>
        private void Prepare(List<Tok> toks)
        {
            T = toks;
            TableHints();
            AliasEquals();
            NestedJoins();
            CollectTables();
            DateLiterals();
            Concat();
        }

        /// <summary>SELECT alias = expr  ->  SELECT expr AS alias (same number of tokens).</summary>
        private void AliasEquals()
        {
            List<int[]> found = new List<int[]>();
            for (int i = 0; i < T.Count; i++)
            {
                if (!T[i].Is("SELECT") || T[i].Kind != K.Word) continue;
                int end = T.Count, d = 0;
                for (int k = i + 1; k < T.Count; k++)
                {
                    if (T[k].Is("(")) d++;
                    else if (T[k].Is(")") && --d < 0) { end = k; break; }
                }
                foreach (int[] it in SelectItems(i, end))
                    if (it[1] - it[0] >= 3 && ((T[it[0]].IsName && T[it[0]].Qual == null) || T[it[0]].Kind == K.Str) && T[it[0] + 1].Is("=")) found.Add(it);
            }
            foreach (int[] it in found.OrderByDescending(x => x[0]))
            {
                Tok alias = T[it[0]];
                Tok asTok = new Tok(K.Word, "AS", alias.Pos);
                T.RemoveRange(it[0], 2);
                T.InsertRange(it[1] - 2, new[] { asTok, alias });
            }
        }

        /// <summary>Date strings compared with or stored into datetime columns take the one layout the stand-in
        /// stores (yyyy-MM-dd HH:mm:ss.fff), so that SQLite's text comparison orders them as SQL Server does;
        /// so does the value of a string variable or parameter compared with one (tsql_datetext).</summary>
        private void DateLiterals()
        {
            Func<int, bool> isDate = k => k >= 0 && k < T.Count && T[k].IsName && Category(ColumnType(T[k])) == "date";
            List<int> parameters = new List<int>();
            for (int i = 0; i < T.Count; i++)
            {
                bool param = T[i].Kind == K.Var && Category(ColumnType(T[i])) == "str";
                if (!param && (T[i].Kind != K.Str || T[i].Text.Length < 6)) continue;
                bool hit = false;
                Tok p = i > 0 ? T[i - 1] : null, n = i + 1 < T.Count ? T[i + 1] : null;
                if (p != null && p.Kind == K.Op && "= < > <= >= <> !=".Split(' ').Contains(p.Text)) hit = isDate(i - 2);
                if (!hit && n != null && n.Kind == K.Op && "= < > <= >= <> !=".Split(' ').Contains(n.Text)) hit = isDate(i + 2);
                if (!hit && p != null && p.Is("BETWEEN")) hit = isDate(i - 2);
                if (!hit && p != null && p.Is("AND") && i >= 4 && T[i - 3].Is("BETWEEN")) hit = isDate(i - 4);
                if (hit && param) parameters.Add(i);
                else if (hit) Normalize(T[i]);
            }
            for (int k = parameters.Count - 1; k >= 0; k--)
            {
                int i = parameters[k], pos = T[i].Pos;
                T.Insert(i + 1, new Tok(K.Op, ")", pos));
                T.InsertRange(i, new[] { new Tok(K.Word, "tsql_datetext", pos), new Tok(K.Op, "(", pos) });
            }
            // INSERT INTO t (a, b) VALUES ('...', ...)
            if (T.Count < 4 || !T[0].Is("INSERT")) return;
            int at = T[1].Is("INTO") ? 2 : 1;
            var sch = at < T.Count ? S.Schema(TableName(T[at])) : null;
            if (sch == null) return;
            List<string> types;
            int v0 = at + 1;
            if (v0 < T.Count && T[v0].Is("("))
            {
                types = Args(v0).Select(c => c[1] - c[0] == 1 ? sch.Where(x => x.Key.Equals(T[c[0]].Text, StringComparison.OrdinalIgnoreCase)).Select(x => x.Value).FirstOrDefault() : null).ToList();
                v0 = Match(v0) + 1;
            }
            else types = sch.Select(x => x.Value).ToList();
            for (int v = v0; v < T.Count; v++)
            {
                if (!T[v].Is("(") || !(T[v - 1].Is("VALUES") || T[v - 1].Is(","))) continue;
                List<int[]> vals = Args(v);
                for (int k = 0; k < vals.Count && k < types.Count; k++)
                    if (vals[k][1] - vals[k][0] == 1 && T[vals[k][0]].Kind == K.Str && Category(types[k]) == "date") Normalize(T[vals[k][0]]);
                v = Match(v);
            }
        }

        private static void Normalize(Tok str) { str.Text = DateText(str.Text); }

        public static string DateText(string s)
        {
            DateTime d;
            return s.Any(char.IsDigit) && Conv.TryDate(s, out d) ? Conv.Format(d) : s;
        }

        private static bool JoinWord(Tok t) { return t.Is("JOIN") || t.Is("INNER") || t.Is("LEFT") || t.Is("RIGHT") || t.Is("FULL") || t.Is("CROSS"); }

        /// <summary>a JOIN b JOIN c ON x ON y  ->  a JOIN (b JOIN c ON x) ON y, which SQLite reads.</summary>
        private void NestedJoins()
        {
            for (int i = 0; i < T.Count; i++)
            {
                if (!T[i].Is("JOIN")) continue;
                int tab = i + 1;
                if (tab >= T.Count || T[tab].Is("(")) continue;
                int k = tab + 1;
                if (k < T.Count && T[k].Is("AS")) k++;
                if (k < T.Count && T[k].IsName && !NotAlias.Contains(T[k].Text)) k++;
                if (k >= T.Count || !JoinWord(T[k])) continue;
                int need = 1, d = 0, on = -1;
                for (int j = k; j < T.Count; j++)
                {
                    if (T[j].Is("(")) d++;
                    else if (T[j].Is(")")) { if (--d < 0) break; }
                    else if (d > 0) continue;
                    else if (T[j].Is("JOIN") && !T[j - 1].Is("CROSS")) need++;
                    else if (T[j].Is("ON") && --need == 0) { on = j; break; }
                    else if (T[j].Is("WHERE") || T[j].Is("GROUP") || T[j].Is("ORDER") || T[j].Is("UNION") || T[j].Is(";")) break;
                }
                if (on < 0) continue;
                T.Insert(on, new Tok(K.Op, ")", T[on].Pos));
                T.Insert(tab, new Tok(K.Op, "(", T[tab].Pos));
            }
        }

        private string SelectInto()
        {
            int d = 0;
            for (int i = 0; i < T.Count; i++)
            {
                if (T[i].Is("(")) d++;
                else if (T[i].Is(")")) d--;
                else if (d == 0 && T[i].Is("INTO") && i + 1 < T.Count)
                {
                    Into = T[i + 1];
                    List<Tok> rest = new List<Tok>(T);
                    rest.RemoveRange(i, 2);
                    T = rest;
                    return Emit(0, T.Count);
                }
                else if (d == 0 && (T[i].Is("FROM") || T[i].Is("UNION"))) return null;
            }
            return null;
        }

        private string Insert()
        {
            int i = 1;
            StringBuilder sb = new StringBuilder("INSERT INTO ");
            if (T[i].Is("INTO")) i++;
            sb.Append(Name(T[i])).Append(' ');
            i++;
            if (i < T.Count && T[i].Is("(")) { int c = Match(i); sb.Append(Emit(i, c + 1)).Append(' '); i = c + 1; }
            string returning = null;
            if (i < T.Count && T[i].Is("OUTPUT"))
            {
                int s = ++i;
                while (i < T.Count && !T[i].Is("VALUES") && !T[i].Is("SELECT") && !T[i].Is("DEFAULT")) i++;
                List<Tok> outs = T.GetRange(s, i - s).Select(x => x.Qual != null && (x.Qual.Equals("INSERTED", StringComparison.OrdinalIgnoreCase)) ? new Tok(x.Kind, x.Text, x.Pos) : x).ToList();
                List<Tok> save = T;
                T = outs;
                returning = " RETURNING " + Emit(0, outs.Count);
                T = save;
            }
            if (i < T.Count && (T[i].Is("EXEC") || T[i].Is("EXECUTE"))) throw new SqlError(50000, "INSERT ... EXEC is not supported by the stand-in.");
            sb.Append(Emit(i, T.Count));
            return sb.ToString() + returning;
        }

        private string Delete()
        {
            // DELETE [FROM] t [WHERE]  |  DELETE [FROM] a FROM t a JOIN ... WHERE ...
            int i = 1;
            string top = null;
            if (i < T.Count && T[i].Is("TOP"))
            {
                if (T[i + 1].Is("(")) { int c = Match(i + 1); top = Emit(i + 2, c); i = c + 1; }
                else { top = Emit(i + 1, i + 2); i += 2; }
            }
            if (i < T.Count && T[i].Is("FROM")) i++;
            if (top != null)
                return "DELETE FROM " + Name(T[i]) + " WHERE rowid IN (SELECT rowid FROM " + Name(T[i]) + " " + Emit(i + 1, T.Count) + " LIMIT " + top + ")";
            Tok target = T[i];
            int from = -1, d = 0;
            for (int k = i + 1; k < T.Count; k++)
            {
                if (T[k].Is("(")) d++; else if (T[k].Is(")")) d--;
                else if (d == 0 && T[k].Is("FROM")) { from = k; break; }
            }
            if (from < 0) return "DELETE FROM " + Name(target) + " " + Emit(i + 1, T.Count);
            string table;
            if (!Aliases.TryGetValue(target.Text, out table)) table = target.Text;
            return "DELETE FROM " + Quote(table) + " WHERE rowid IN (SELECT " + Quote(target.Text) + ".rowid " + Emit(from, T.Count) + ")";
        }

        private string Update()
        {
            // UPDATE target SET ... [FROM list] [WHERE ...]
            int i = 1;
            if (T[i].Is("TOP")) throw new SqlError(50000, "UPDATE TOP is not supported by the stand-in.");
            Tok target = T[i];
            int set = i + 1;
            while (set < T.Count && !T[set].Is("SET")) set++;
            int from = -1, where = T.Count, d = 0;
            for (int k = set; k < T.Count; k++)
            {
                if (T[k].Is("(")) d++; else if (T[k].Is(")")) d--;
                else if (d == 0 && T[k].Is("FROM") && from < 0) from = k;
                else if (d == 0 && T[k].Is("WHERE")) { where = k; break; }
            }
            int setEnd = from >= 0 ? from : where;
            // SET a.col = ... -> SET col = ...
            StringBuilder sets = new StringBuilder();
            List<int[]> items = new List<int[]>();
            int st = set + 1; d = 0;
            for (int k = set + 1; k <= setEnd; k++)
            {
                if (k == setEnd || d == 0 && T[k].Is(",")) { items.Add(new[] { st, k }); st = k + 1; continue; }
                if (T[k].Is("(")) d++; else if (T[k].Is(")")) d--;
                else if (T[k].Is("CASE")) k = CaseEnd(k);
            }
            foreach (int[] it in items)
            {
                if (sets.Length > 0) sets.Append(", ");
                Tok col = T[it[0]];
                string rhs;
                if (it[1] - it[0] >= 2 && T[it[0] + 1].Kind == K.Op && T[it[0] + 1].Text.Length == 2 && T[it[0] + 1].Text[1] == '=')
                    rhs = Quote(col.Text) + " " + T[it[0] + 1].Text[0] + " (" + Emit(it[0] + 2, it[1]) + ")";
                else rhs = Emit(it[0] + 2, it[1]);
                sets.Append(Quote(col.Text)).Append(" = ").Append(rhs);
            }
            string table, alias = null;
            if (Aliases.TryGetValue(target.Text, out table)) alias = target.Text; else table = target.Text;
            if (from < 0) return "UPDATE " + Name(target) + " SET " + sets + " " + Emit(where, T.Count);
            // the FROM list without the target table; its join condition goes to WHERE
            List<string> conds = new List<string>();
            List<Tok> list = T.GetRange(from + 1, where - from - 1);
            string fromText = FromWithout(list, table, alias, conds, out alias);
            StringBuilder sb = new StringBuilder("UPDATE " + Quote(table) + (alias != null ? " AS " + Quote(alias) : "") + " SET " + sets);
            if (fromText.Trim().Length > 0) sb.Append(" FROM ").Append(fromText);
            string w = where < T.Count ? "(" + Emit(where + 1, T.Count) + ")" : null;
            if (w != null) conds.Add(w);
            if (conds.Count > 0) sb.Append(" WHERE ").Append(string.Join(" AND ", conds));
            return sb.ToString();
        }

        private string FromWithout(List<Tok> list, string table, string alias, List<string> conds, out string aliasOut)
        {
            aliasOut = alias;
            List<Tok> save = T;
            T = list;
            // find the target: a table name token equal to table (and alias, if given)
            int at = -1, d = 0;
            for (int k = 0; k < T.Count; k++)
            {
                if (T[k].Is("(")) d++; else if (T[k].Is(")")) d--;
                else if (d == 0 && T[k].IsName && T[k].Qual == null && T[k].Text.Equals(table, StringComparison.OrdinalIgnoreCase) && (k == 0 || T[k - 1].Is("JOIN") || T[k - 1].Is(",")))
                {
                    int n = k + 1;
                    if (n < T.Count && T[n].Is("AS")) n++;
                    string al = n < T.Count && T[n].IsName && !NotAlias.Contains(T[n].Text) ? T[n].Text : null;
                    if (alias == null || (al != null && al.Equals(alias, StringComparison.OrdinalIgnoreCase))) { at = k; aliasOut = al; break; }
                }
            }
            string r;
            if (at < 0) r = Emit(0, T.Count);
            else
            {
                int end = at + 1;
                if (end < T.Count && T[end].Is("AS")) end++;
                if (aliasOut != null) end++;
                if (at == 0)
                {
                    // FROM target a JOIN b ON cond ... : b becomes first, cond goes to WHERE
                    int k = end;
                    if (k < T.Count && T[k].Is(",")) r = Emit(k + 1, T.Count);
                    else
                    {
                        while (k < T.Count && !T[k].Is("JOIN")) k++;
                        k++;
                        int on = k; d = 0;
                        while (on < T.Count && !(d == 0 && T[on].Is("ON"))) { if (T[on].Is("(")) d++; else if (T[on].Is(")")) d--; on++; }
                        int next = NextJoin(on + 1);
                        conds.Add("(" + Emit(on + 1, next) + ")");
                        r = Emit(k, on) + " " + Emit(next, T.Count);
                    }
                }
                else
                {
                    int js = at - 1;
                    while (js > 0 && (T[js - 1].Is("INNER") || T[js - 1].Is("LEFT") || T[js - 1].Is("OUTER") || T[js - 1].Is("RIGHT"))) js--;
                    if (T[at - 1].Is(",")) { r = Emit(0, at - 1) + " " + Emit(end, T.Count); }
                    else
                    {
                        int next = NextJoin(end + 1);
                        conds.Add("(" + Emit(end + 1, next) + ")");
                        r = Emit(0, js) + " " + Emit(next, T.Count);
                    }
                }
            }
            T = save;
            return r;
        }

        private int NextJoin(int k)
        {
            int d = 0;
            for (; k < T.Count; k++)
            {
                if (T[k].Is("(")) d++; else if (T[k].Is(")")) d--;
                else if (d == 0 && (JoinWord(T[k]) || T[k].Is(","))) return k;
            }
            return k;
        }

        private string Ddl()
        {
            Tok k = T.Count > 1 ? T[1] : null;
            if (k == null) return null;
            string verb = T[0].Text.ToUpperInvariant();
            if (verb == "TRUNCATE") return "DELETE FROM " + Name(T[2]);
            if (verb == "CREATE" && k.Is("TABLE")) return CreateTable() + RowVersion(T[2]);
            if (verb == "CREATE" && (k.Is("INDEX") || k.Is("UNIQUE") || k.Is("CLUSTERED") || k.Is("NONCLUSTERED"))) return CreateIndex();
            if (verb == "ALTER" && k.Is("TABLE")) return AlterTable();
            if (verb == "DROP" && (k.Is("TABLE") || k.Is("VIEW") || k.Is("INDEX") || k.Is("TRIGGER")))
            {
                int i = 2;
                bool ifExists = i + 1 < T.Count && T[i].Is("IF") && T[i + 1].Is("EXISTS");
                if (ifExists) i += 2;
                List<string> r = new List<string>();
                for (; i < T.Count; i++)
                {
                    if (T[i].Is(",")) continue;
                    if (k.Is("INDEX") && i + 2 < T.Count && T[i + 1].Is("ON")) { r.Add("DROP INDEX " + (ifExists ? "IF EXISTS " : "") + Name(T[i])); i += 2; continue; }
                    r.Add("DROP " + k.Text.ToUpperInvariant() + " " + (ifExists ? "IF EXISTS " : "") + Name(T[i]));
                }
                return string.Join("; ", r);
            }
            return null;
        }

        private static readonly HashSet<string> TableOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL", "SPARSE", "FILESTREAM" };

        private string CreateTable()
        {
            Tok name = T[2];
            int open = 3;
            if (open >= T.Count || !T[open].Is("(")) return null;
            int close = Match(open);
            List<int[]> defs = Args(open);
            // the identity column becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT; its own type stays in a comment
            string identity = null;
            foreach (int[] df in defs) for (int i = df[0]; i < df[1]; i++) if (T[i].Is("IDENTITY")) identity = T[df[0]].Text;
            List<string> outDefs = new List<string>();
            foreach (int[] df in defs)
            {
                int a = df[0], b = df[1];
                Tok f = T[a];
                bool constraint = f.Is("CONSTRAINT") || f.Is("PRIMARY") || f.Is("UNIQUE") || f.Is("FOREIGN") || f.Is("CHECK") || f.Is("INDEX");
                if (constraint)
                {
                    int s = f.Is("CONSTRAINT") ? a + 2 : a;
                    if (T[s].Is("INDEX")) continue;
                    string body = Clean(s, b);
                    if (T[s].Is("PRIMARY") && identity != null)
                    {
                        int p = s + 2;
                        while (p < b && !T[p].Is("(")) p++;
                        List<int[]> cols = Args(p);
                        if (cols.Count == 1 && T[cols[0][0]].Text.Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                        body = "UNIQUE " + body.Substring(body.IndexOf('('));
                    }
                    outDefs.Add(body);
                    continue;
                }
                StringBuilder col = new StringBuilder(Quote(f.Text));
                int t = a + 1;
                if (t < b && T[t].Is("AS")) { col.Append(" GENERATED ALWAYS AS (").Append(Emit(t + 1, b)).Append(')'); outDefs.Add(col.ToString()); continue; }
                string type = T[t].Text;
                int j = t + 1;
                if (j < b && T[j].Is("(")) { int m = Match(j); string args = Text(j, m + 1); type += args.Equals("(max)", StringComparison.OrdinalIgnoreCase) ? "" : args; j = m + 1; }
                bool isIdentity = f.Text.Equals(identity, StringComparison.OrdinalIgnoreCase);
                col.Append(' ').Append(isIdentity ? "INTEGER /*" + type + "*/ PRIMARY KEY AUTOINCREMENT" : type);
                if (type.Equals("timestamp", StringComparison.OrdinalIgnoreCase) || type.Equals("rowversion", StringComparison.OrdinalIgnoreCase))
                {
                    _rowVersion = f.Text;
                    col.Append(" DEFAULT 0");
                }
                if (!isIdentity && Category(type) == "str") col.Append(" COLLATE NOCASE");
                for (; j < b; j++)
                {
                    Tok x = T[j];
                    if (x.Is("IDENTITY")) { if (j + 1 < b && T[j + 1].Is("(")) j = Match(j + 1); continue; }
                    if (x.Is("COLLATE")) { j++; continue; }
                    if (TableOptions.Contains(x.Text) && x.Kind == K.Word) continue;
                    if (x.Is("CONSTRAINT")) { j++; continue; }
                    if (x.Is("PRIMARY") && isIdentity) { j++; continue; }
                    if (x.Is("DEFAULT"))
                    {
                        int e = j + 1;
                        if (e < b && T[e].Is("(")) e = Match(e) + 1;
                        else { e++; if (e < b && T[e].Is("(")) e = Match(e) + 1; }
                        if (j + 1 < b && (T[j + 1].Is("-") || T[j + 1].Is("+"))) e = j + 3;
                        col.Append(" DEFAULT (").Append(Emit(j + 1, e)).Append(')');
                        j = e - 1;
                        continue;
                    }
                    if (x.Is("CHECK") || x.Is("REFERENCES") || x.Is("FOREIGN"))
                    {
                        int e = j + 1;
                        while (e < b && !T[e].Is("(")) e++;
                        if (e < b) e = Match(e) + 1;
                        col.Append(' ').Append(Emit(j, e));
                        j = e - 1;
                        continue;
                    }
                    col.Append(' ').Append(Emit(j, j + 1));
                }
                outDefs.Add(col.ToString());
            }
            bool temp = name.Text.StartsWith("#");
            return "CREATE " + (temp ? "TEMP " : "") + "TABLE " + Name(name) + " (" + string.Join(", ", outDefs) + ")";
        }

        private string _rowVersion;

        /// <summary>The triggers of the table's rowversion (timestamp) column, if the table made has one: each row
        /// inserted or updated takes the database's next value (kept in __dbts), whatever the statement says.</summary>
        private string RowVersion(Tok table)
        {
            if (_rowVersion == null || table.Text.StartsWith("#")) return "";
            string db = table.Qual != null ? Quote(table.Qual) + "." : "", t = Quote(table.Text);
            string body = " BEGIN UPDATE __dbts SET v = v + 1; UPDATE " + t + " SET " + Quote(_rowVersion) + " = (SELECT v FROM __dbts) WHERE rowid = NEW.rowid; END";
            return "; CREATE TABLE IF NOT EXISTS " + db + "__dbts (v INTEGER NOT NULL); INSERT INTO " + db + "__dbts SELECT 0 WHERE NOT EXISTS (SELECT 1 FROM " + db + "__dbts)"
                + "; CREATE TRIGGER " + db + Quote("__ts_i_" + table.Text) + " AFTER INSERT ON " + t + body
                + "; CREATE TRIGGER " + db + Quote("__ts_u_" + table.Text) + " AFTER UPDATE ON " + t + body;
        }

        /// <summary>A constraint or index column list without the SQL Server storage words.</summary>
        private string Clean(int a, int b)
        {
            List<Tok> keep = new List<Tok>();
            for (int i = a; i < b; i++)
            {
                if (TableOptions.Contains(T[i].Text) && T[i].Kind == K.Word) continue;
                if (T[i].Is("WITH") && i + 1 < b && T[i + 1].Is("(")) { i = Match(i + 1); continue; }
                if (T[i].Is("ON") && i + 1 < b && (T[i + 1].Is("PRIMARY") || T[i + 1].Text.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase))) { i++; continue; }
                if (T[i].Is("INCLUDE") && i + 1 < b && T[i + 1].Is("(")) { i = Match(i + 1); continue; }
                keep.Add(T[i]);
            }
            List<Tok> save = T;
            T = keep;
            string r = Emit(0, keep.Count);
            T = save;
            return r;
        }

        private string CreateIndex()
        {
            return Clean(0, T.Count);
        }

        private string AlterTable()
        {
            Tok table = T[2];
            int i = 3;
            if (i >= T.Count) return null;
            if (T[i].Is("ADD"))
            {
                int k = i + 1;
                string cname = null;
                if (k + 1 < T.Count && T[k].Is("CONSTRAINT")) { cname = T[k + 1].Text; k += 2; }
                if (k < T.Count && (T[k].Is("PRIMARY") || T[k].Is("UNIQUE")))
                {
                    // a key added later becomes a unique index
                    while (k < T.Count && !T[k].Is("(")) k++;
                    return "CREATE UNIQUE INDEX " + Quote(cname ?? "UQ_" + table.Text + "_" + k) + " ON " + Name(table) + " " + Clean(k, T.Count);
                }
                if (k < T.Count && (T[k].Is("FOREIGN") || T[k].Is("CHECK") || T[k].Is("DEFAULT") || cname != null))
                    return "";   // foreign keys and checks are not enforced by the stand-in; DEFAULT ... FOR is done by the engine
                List<string> r = new List<string>();
                List<Tok> save = T;
                List<Tok> cols = T.GetRange(i + 1, T.Count - i - 1);
                cols.Insert(0, new Tok(K.Op, "(", 0)); cols.Add(new Tok(K.Op, ")", 0));
                cols.InsertRange(0, new[] { new Tok(K.Word, "CREATE", 0), new Tok(K.Word, "TABLE", 0), table });
                T = cols;
                string created = CreateTable();
                T = save;
                int p = created.IndexOf('(');
                foreach (string c in SplitTop(created.Substring(p + 1, created.Length - p - 2)))
                    r.Add("ALTER TABLE " + Name(table) + " ADD COLUMN " + c.Trim());
                return string.Join("; ", r) + RowVersion(table);
            }
            if (T[i].Is("DROP") && i + 1 < T.Count && T[i + 1].Is("COLUMN"))
            {
                List<string> r = new List<string>();
                for (int k = i + 2; k < T.Count; k++) if (!T[k].Is(",")) r.Add("ALTER TABLE " + Name(table) + " DROP COLUMN " + Quote(T[k].Text));
                return string.Join("; ", r);
            }
            if (T[i].Is("ALTER") || T[i].Is("DROP") || T[i].Is("NOCHECK") || T[i].Is("CHECK") || T[i].Is("WITH") || T[i].Is("ENABLE") || T[i].Is("DISABLE"))
                return "";       // column types and constraints are not enforced by SQLite
            return null;
        }

        public static List<string> SplitTop(string s)
        {
            List<string> r = new List<string>();
            int d = 0, start = 0;
            bool q = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'' || c == '"') q = !q;
                else if (!q && c == '(') d++;
                else if (!q && c == ')') d--;
                else if (!q && d == 0 && c == ',') { r.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            r.Add(s.Substring(start));
            return r;
        }

        // ---------------------------------------------------------------- expressions

        public static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        private string Name(Tok t)
        {
            if (t.Kind == K.Var) return Sc.IsTable(t.Text) ? Quote(t.Text.ToLowerInvariant()) : t.Text.ToLowerInvariant();
            string n = t.Kind == K.Word && t.Qual == null && !t.Text.Contains("#") && !t.Text.Contains("$") ? t.Text : Quote(t.Text);
            return t.Qual != null ? Quote(t.Qual) + "." + n : n;
        }

        private static readonly Dictionary<string, string> Renames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"ISNULL","ifnull"},{"SUBSTRING","substr"},{"LEN","tsql_len"},{"DATALENGTH","tsql_datalength"},{"CHARINDEX","tsql_charindex"},
            {"LEFT","tsql_left"},{"RIGHT","tsql_right"},{"STUFF","tsql_stuff"},{"REPLICATE","tsql_replicate"},{"SPACE","tsql_space"},
            {"CEILING","tsql_ceiling"},{"FLOOR","tsql_floor"},{"ROUND","tsql_round"},{"POWER","tsql_power"},{"SQRT","tsql_sqrt"},
            {"ISNUMERIC","tsql_isnumeric"},{"ISDATE","tsql_isdate"},{"NEWID","tsql_newid"},{"STR","tsql_str"},{"PATINDEX","tsql_patindex"},
            {"SCOPE_IDENTITY","last_insert_rowid"},{"DB_NAME","tsql_db_name"},{"COUNT_BIG","count"},{"CONCAT","tsql_concat"},{"REVERSE","tsql_reverse"},
            {"ASCII","unicode"},{"NCHAR","char"},{"STRING_AGG","group_concat"},{"GETUTCDATE","tsql_getutcdate"},{"QUOTENAME","tsql_quotename"},
            {"OBJECT_NAME","tsql_object_name"},{"RAND","tsql_rand"}
        };

        private static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "XLOCK", "PAGLOCK", "READUNCOMMITTED", "READCOMMITTED", "SERIALIZABLE", "REPEATABLEREAD", "NOWAIT", "FORCESEEK", "INDEX" };

        private bool IsHintList(int open)
        {
            return open + 1 < T.Count && T[open + 1].Kind == K.Word && Hints.Contains(T[open + 1].Text);
        }

        /// <summary>Takes the table hints out of the statement, t WITH (NOLOCK) and t (NOLOCK): SQLite has no use for them.</summary>
        private void TableHints()
        {
            for (int i = 1; i < T.Count; i++)
            {
                if (!(T[i].Is("(") && IsHintList(i) && (T[i - 1].Is("WITH") || T[i - 1].IsName && !NotAlias.Contains(T[i - 1].Text)))) continue;
                int from = T[i - 1].Is("WITH") ? i - 1 : i;
                T.RemoveRange(from, Match(i) - from + 1);
                i = from - 1;
            }
        }

        public string Emit(int a, int b)
        {
            StringBuilder sb = new StringBuilder();
            Stack<KeyValuePair<int, string>> limits = new Stack<KeyValuePair<int, string>>();
            int depth = 0;
            for (int i = a; i < b; i++)
            {
                Tok t = T[i];
                string u = t.Kind == K.Word ? t.Text.ToUpperInvariant() : null;
                string o = null;
                if (t.Kind == K.Str) o = "'" + t.Text.Replace("'", "''") + "'";
                else if (t.Kind == K.Num) o = t.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? "X'" + (t.Text.Length % 2 == 1 ? "0" : "") + t.Text.Substring(2) + "'" : t.Text;
                else if (t.Kind == K.Var) o = Variable(t);
                else if (t.Kind == K.Op)
                {
                    if (t.Text == "(")
                    {
                        depth++;
                        o = "(";
                    }
                    else if (t.Text == ")")
                    {
                        while (limits.Count > 0 && limits.Peek().Key == depth) sb.Append(" LIMIT ").Append(limits.Pop().Value).Append(' ');
                        depth--;
                        o = ")";
                    }
                    else if (t.Text == "+") o = t.Concat ? "||" : "+";
                    else if (t.Text == "/" || t.Text == "%")
                    {
                        // a zero divisor is error 8134 (SQLite gives NULL)
                        int e = OperandEnd(i + 1, b);
                        o = t.Text + " tsql_divisor(" + Emit(i + 1, e) + ")";
                        i = e - 1;
                    }
                    else if (t.Text == "!<") o = ">=";
                    else if (t.Text == "!>") o = "<=";
                    else if (t.Text == "*" && t.Qual != null) o = Quote(t.Qual) + ".*";
                    else o = t.Text;
                }
                else if (t.Kind == K.Quoted || t.Qual != null) o = Name(t);
                else if (i + 1 < b && T[i + 1].Is("(") && (!NotAlias.Contains(t.Text) || u == "LEFT" || u == "RIGHT") && u != "TOP" && u != "VALUES" && u != "OVER" && u != "KEY" && u != "INCLUDE")
                {
                    int close = Match(i + 1);
                    o = Function(i, close);
                    i = close;
                }
                else if (u == "TOP" && i > a && (T[i - 1].Is("SELECT") || T[i - 1].Is("DISTINCT")))
                {
                    int e = i + 1;
                    string n;
                    if (T[e].Is("(")) { int c = Match(e); n = Emit(e + 1, c); e = c + 1; } else { n = Emit(e, e + 1); e++; }
                    if (e < b && T[e].Is("PERCENT")) { e++; n = null; }
                    if (e + 1 < b && T[e].Is("WITH") && T[e + 1].Is("TIES")) e += 2;
                    if (n != null) limits.Push(new KeyValuePair<int, string>(depth, n));
                    i = e - 1;
                    continue;
                }
                else if (u == "COLLATE") { i++; o = "COLLATE NOCASE"; }
                else if (u == "CURRENT_TIMESTAMP") o = GetDate;
                else if (u == "OFFSET" && i + 2 < b && (T[i + 2].Is("ROWS") || T[i + 2].Is("ROW")))
                {
                    string off = Emit(i + 1, i + 2), lim = "-1";
                    i += 2;
                    if (i + 5 < b + 1 && i + 1 < b && T[i + 1].Is("FETCH")) { lim = Emit(i + 3, i + 4); i += 5; }
                    o = "LIMIT " + lim + " OFFSET " + off;
                }
                else if (u == "OPTION" && i + 1 < b && T[i + 1].Is("(")) { i = Match(i + 1); continue; }
                else if (u == "APPLY" || u == "PIVOT" || u == "MERGE" || u == "CURSOR") throw new SqlError(50000, u + " is not supported by the stand-in.");
                else o = Name(t);
                if (sb.Length > 0 && o != ")" && o != "," && !(o == "(" && sb.Length > 0 && sb[sb.Length - 1] != ' ') && sb[sb.Length - 1] != '(') sb.Append(' ');
                sb.Append(o);
            }
            while (limits.Count > 0) sb.Append(" LIMIT ").Append(limits.Pop().Value);
            return sb.ToString();
        }

        /// <summary>End of the operand that starts at T[k]: signs, then a name, literal, (...), f(...) or CASE ... END.</summary>
        private int OperandEnd(int k, int b)
        {
            while (k < b && (T[k].Is("-") || T[k].Is("+"))) k++;
            if (k >= b) return b;
            if (T[k].Is("(")) return Match(k) + 1;
            if (T[k].Is("CASE") && T[k].Kind == K.Word) return CaseEnd(k) + 1;
            if (T[k].IsName && k + 1 < b && T[k + 1].Is("(")) return Match(k + 1) + 1;
            return k + 1;
        }

        public const string ProductVersion = "11.0.2100.60";   // SQL Server 2012, as PRELOGIN announces

        public const string GetDate = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

        private string Variable(Tok t)
        {
            string v = t.Text.ToUpperInvariant();
            switch (v)
            {
                case "@@IDENTITY": return "last_insert_rowid()";
                case "@@ROWCOUNT": return Sc.RowCount.ToString();
                case "@@TRANCOUNT": return S.TranCount.ToString();
                case "@@ERROR": return Sc.Error.ToString();
                case "@@SPID": return S.Spid.ToString();
                case "@@FETCH_STATUS": return "-1";
                case "@@VERSION": return "'Microsoft SQL Server 2012 (stand-in on SQLite)'";
                case "@@SERVERNAME": case "@@SERVICENAME": return "'" + Environment.MachineName + "'";
                case "@@LANGID": return "0";
            }
            if (v.StartsWith("@@")) throw new SqlError(137, "Must declare the scalar variable \"" + t.Text + "\".");
            if (Sc.IsTable(t.Text)) return Quote(t.Text.ToLowerInvariant());
            if (Sc.Get(t.Text) == null) throw new SqlError(137, "Must declare the scalar variable \"" + t.Text + "\".");
            return t.Text.ToLowerInvariant();
        }

        private string Function(int at, int close)
        {
            string f = T[at].Text.ToUpperInvariant();
            List<int[]> args = Args(at + 1);
            Func<int, string> arg = k => Emit(args[k][0], args[k][1]);
            string part = args.Count > 0 ? "'" + Text(args[0][0], args[0][1]).ToLowerInvariant() + "'" : null;
            switch (f)
            {
                case "GETDATE": case "SYSDATETIME": return GetDate;
                case "CONVERT": case "TRY_CONVERT":
                    return "tsql_convert('" + Text(args[0][0], args[0][1]) + "', " + arg(1) + (args.Count > 2 ? ", " + arg(2) : "") + ")";
                case "CAST": case "TRY_CAST":
                    {
                        int asAt = LastAs(at + 2, close);
                        return "tsql_convert('" + Text(asAt + 1, close) + "', " + Emit(at + 2, asAt) + ")";
                    }
                case "DATEADD": return "tsql_dateadd(" + part + ", " + arg(1) + ", " + arg(2) + ")";
                case "DATEDIFF": return "tsql_datediff(" + part + ", " + arg(1) + ", " + arg(2) + ")";
                case "DATEPART": return "tsql_datepart(" + part + ", " + arg(1) + ")";
                case "DATENAME": return "tsql_datename(" + part + ", " + arg(1) + ")";
                case "YEAR": case "MONTH": case "DAY": return "tsql_datepart('" + f.ToLowerInvariant() + "', " + arg(0) + ")";
                case "OBJECT_ID":
                    return "(SELECT object_id FROM sys_objects WHERE name = tsql_objname(" + arg(0) + ")" + (args.Count > 1 ? " AND type = trim(" + arg(1) + ")" : "") + ")";
                case "OBJECTPROPERTY":
                    return "(SELECT CASE lower(" + arg(1) + ") WHEN 'isusertable' THEN type = 'U' WHEN 'istable' THEN type = 'U' WHEN 'isprocedure' THEN type = 'P' WHEN 'isview' THEN type = 'V' END FROM sys_objects WHERE object_id = " + arg(0) + ")";
                case "IDENTITY":
                    {
                        // SELECT IDENTITY(int, seed, step) AS n, ... INTO t ... ORDER BY x: numbered in that order
                        string seed = args.Count > 1 ? arg(1) : "1", step = args.Count > 2 ? arg(2) : "1", order = "";
                        int dd = 0;
                        for (int k = 0; k + 1 < T.Count; k++)
                        {
                            if (T[k].Is("(")) dd++; else if (T[k].Is(")")) dd--;
                            else if (dd == 0 && T[k].Is("ORDER") && T[k + 1].Is("BY")) { order = Emit(k, T.Count); break; }
                        }
                        return "(" + seed + " + " + step + " * (row_number() OVER (" + order + ") - 1))";
                    }
                case "IDENT_CURRENT": return "(SELECT seq FROM sqlite_sequence WHERE name = tsql_objname(" + arg(0) + ") COLLATE NOCASE)";
                case "COL_LENGTH": return "(SELECT 1 FROM pragma_table_info(tsql_objname(" + arg(0) + ")) WHERE name = " + arg(1) + " COLLATE NOCASE)";
                case "ERROR_MESSAGE": return "'" + (Sc.ErrorMessage ?? "").Replace("'", "''") + "'";
                case "ERROR_NUMBER": return Sc.Error.ToString();
                case "SUSER_SNAME": case "USER_NAME": case "SUSER_NAME": case "CURRENT_USER": return "'" + S.User.Replace("'", "''") + "'";
                case "HOST_NAME": return "'" + Environment.MachineName + "'";
                case "SERVERPROPERTY": return "(CASE lower(" + arg(0) + ") WHEN 'productversion' THEN '" + ProductVersion + "' END)";
                case "EXISTS": return "EXISTS " + Emit(at + 1, close + 1);
            }
            string name;
            if (!Renames.TryGetValue(f, out name)) name = T[at].Kind == K.Quoted || T[at].Qual != null ? Name(T[at]) : T[at].Text;
            StringBuilder sb = new StringBuilder(name).Append('(');
            for (int k = 0; k < args.Count; k++)
            {
                if (k > 0) sb.Append(", ");
                sb.Append(arg(k));
            }
            return sb.Append(')').ToString();
        }
    }
}
