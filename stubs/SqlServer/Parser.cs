// Stand-in for SQL Server (stubs/SqlServer): splits T-SQL text into tokens and statements
// (IF/ELSE, WHILE, BEGIN..END, TRY..CATCH and plain statements, which T-SQL needs no ';' between).
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStub
{
    internal enum K { Word, Quoted, Var, Num, Str, Op }

    internal sealed class Tok
    {
        public K Kind;
        public string Text;   // identifier without brackets, string without quotes, operator text
        public int Pos, End;
        public string Qual;   // qualifier of a dotted name (alias, table or attached database)
        public bool Table;    // schema-qualified object name (dbo.x, db.dbo.x)
        public bool Concat;   // '+' that joins strings
        public Tok(K k, string t, int p) { Kind = k; Text = t; Pos = p; }
        public Tok Clone() { return (Tok)MemberwiseClone(); }
        public bool Is(string w) { return (Kind == K.Word || Kind == K.Op) && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase); }
        public bool IsName { get { return Kind == K.Word || Kind == K.Quoted; } }
        public override string ToString() { return Text; }
    }

    internal sealed class Stmt
    {
        public string Kind = "sql";          // sql, if, while, block, try
        public List<Tok> Toks = new List<Tok>();
        public List<Tok> Cond;
        public Stmt Then, Else;
        public List<Stmt> Body, Catch;
        public string Source;                // the statement's text, for error messages
        public string CondSource;            // IF/WHILE and its condition
    }

    internal static class Parser
    {
        public static List<Tok> Lex(string s)
        {
            List<Tok> r = new List<Tok>();
            int i = 0, n = s.Length;
            int last = 0;
            while (i < n)
            {
                if (r.Count > last) { r[r.Count - 1].End = i; last = r.Count; }
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (depth > 0 && i < n);
                    continue;
                }
                int start = i;
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(K.Str, sb.ToString(), start));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(K.Quoted, sb.ToString(), start));
                    continue;
                }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(new Tok(K.Num, s.Substring(start, i - start), start));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    r.Add(new Tok(K.Num, s.Substring(start, i - start), start));
                    continue;
                }
                if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(start, i - start);
                    if (c == '@' && w.Length > 1) r.Add(new Tok(K.Var, w, start));
                    else if (w.Equals("GO", StringComparison.OrdinalIgnoreCase) && LineIsOnly(s, start, i)) r.Add(new Tok(K.Op, "GO", start));
                    else r.Add(new Tok(K.Word, w, start));
                    continue;
                }
                string op = c.ToString();
                if (i + 1 < n)
                {
                    string two = s.Substring(i, 2);
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "||") op = two;
                }
                i += op.Length;
                r.Add(new Tok(K.Op, op, start));
            }
            if (r.Count > last) r[r.Count - 1].End = i;
            return r;
        }

        private static bool LineIsOnly(string s, int a, int b)
        {
            for (int j = a - 1; j >= 0 && s[j] != '\n'; j--) if (!char.IsWhiteSpace(s[j])) return false;
            for (int j = b; j < s.Length && s[j] != '\n'; j++) if (!char.IsWhiteSpace(s[j]) && !char.IsDigit(s[j])) return false;
            return true;
        }

        private static readonly HashSet<string> Starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "IF", "ELSE", "BEGIN", "END", "DECLARE", "SET", "EXEC", "EXECUTE",
            "CREATE", "ALTER", "DROP", "TRUNCATE", "WHILE", "RETURN", "PRINT", "RAISERROR", "COMMIT", "ROLLBACK", "USE",
            "BACKUP", "RESTORE", "WITH", "MERGE", "GRANT", "REVOKE", "DENY", "BREAK", "CONTINUE", "THROW", "KILL", "DBCC",
            "SAVE", "WAITFOR", "RECONFIGURE", "CHECKPOINT"
        };

        private sealed class Cursor
        {
            public List<Tok> T; public int P; public string Text;
            public Tok At(int k) { return P + k < T.Count ? T[P + k] : null; }
        }

        public static List<Stmt> Parse(string text)
        {
            Cursor c = new Cursor { T = Lex(text), Text = text };
            List<Stmt> list = new List<Stmt>();
            while (true)
            {
                SkipSeparators(c);
                if (c.P >= c.T.Count) break;
                list.Add(Statement(c));
            }
            return list;
        }

        private static void SkipSeparators(Cursor c)
        {
            while (c.P < c.T.Count && (c.T[c.P].Is(";") || c.T[c.P].Is("GO") && c.T[c.P].Kind == K.Op)) c.P++;
        }

        private static Stmt Statement(Cursor c)
        {
            Tok t = c.At(0);
            int from = t.Pos;
            Stmt s;
            if (t.Is("IF") || t.Is("WHILE"))
            {
                s = new Stmt { Kind = t.Is("IF") ? "if" : "while" };
                c.P++;
                s.Cond = Simple(c, t).Toks;
                if (s.Cond.Count == 0) throw new SqlError(102, "Incorrect syntax near '" + t.Text + "'.");
                s.CondSource = c.Text.Substring(from, s.Cond[s.Cond.Count - 1].End - from);
                if (c.At(0) == null) throw new SqlError(102, "Incorrect syntax near the end of the batch: a statement must follow " + s.CondSource + ".");
                SkipSemis(c);
                s.Then = Statement(c);
                int save = c.P;
                SkipSemis(c);
                if (s.Kind == "if" && c.At(0) != null && c.At(0).Is("ELSE"))
                {
                    c.P++; SkipSemis(c);
                    if (c.At(0) == null) throw new SqlError(102, "Incorrect syntax near 'ELSE'.");
                    s.Else = Statement(c);
                }
                else c.P = save;
            }
            else if (t.Is("BEGIN") && c.At(1) != null && c.At(1).Is("TRY"))
            {
                c.P += 2;
                s = new Stmt { Kind = "try", Body = Block(c, "TRY") };
                SkipSemis(c);
                if (c.At(0) == null || !c.At(0).Is("BEGIN") || c.At(1) == null || !c.At(1).Is("CATCH")) throw new SqlError(102, "Incorrect syntax: BEGIN CATCH expected after END TRY.");
                c.P += 2;
                s.Catch = Block(c, "CATCH");
            }
            else if (t.Is("BEGIN") && !(c.At(1) != null && (c.At(1).Is("TRAN") || c.At(1).Is("TRANSACTION") || c.At(1).Is("DISTRIBUTED"))))
            {
                c.P++;
                s = new Stmt { Kind = "block", Body = Block(c, null) };
            }
            else s = Simple(c, null);
            int to = c.P > 0 && c.P <= c.T.Count ? c.T[c.P - 1].End : from;
            s.Source = c.Text.Substring(from, Math.Min(c.Text.Length, Math.Max(to, from)) - from).Trim();
            return s;
        }

        private static void SkipSemis(Cursor c) { while (c.At(0) != null && c.At(0).Is(";")) c.P++; }

        private static List<Stmt> Block(Cursor c, string kind)
        {
            List<Stmt> body = new List<Stmt>();
            while (true)
            {
                SkipSemis(c);
                Tok t = c.At(0);
                if (t == null) throw new SqlError(102, "Incorrect syntax: END expected.");
                if (t.Is("END") && (kind == null || (c.At(1) != null && c.At(1).Is(kind))))
                {
                    c.P += kind == null ? 1 : 2;
                    return body;
                }
                body.Add(Statement(c));
            }
        }

        /// <summary>A plain statement: tokens up to ';' or the keyword that starts the next statement.
        /// For IF/WHILE (cond != null) the condition up to its statement.</summary>
        private static Stmt Simple(Cursor c, Tok cond)
        {
            Stmt s = new Stmt();
            Tok first = cond ?? c.At(0);
            if (cond == null)
            {
                s.Toks.Add(first); c.P++;
                // CREATE/ALTER PROCEDURE, FUNCTION, VIEW, TRIGGER: the rest of the batch.
                Tok k = c.At(0);
                if ((first.Is("CREATE") || first.Is("ALTER")) && k != null && (k.Is("PROC") || k.Is("PROCEDURE") || k.Is("FUNCTION") || k.Is("VIEW") || k.Is("TRIGGER")
                    || (k.Is("OR") && c.At(1) != null && c.At(1).Is("ALTER"))))
                {
                    while (c.At(0) != null && !(c.At(0).Kind == K.Op && c.At(0).Text == "GO")) s.Toks.Add(c.T[c.P++]);
                    return s;
                }
            }
            string verb = first.Is("WITH") ? null : first.Text.ToUpperInvariant();
            int depth = 0, cases = 0;
            bool seenSet = false, seenBody = false;
            while (c.P < c.T.Count)
            {
                Tok t = c.At(0);
                if (depth == 0 && (t.Is(";") || (t.Kind == K.Op && t.Text == "GO"))) break;
                if (t.Is("(")) depth++;
                else if (t.Is(")")) depth--;
                else if (t.Is("CASE") && t.Kind == K.Word) cases++;
                else if (t.Is("END") && t.Kind == K.Word && cases > 0) cases--;
                else if (depth == 0 && cases == 0 && t.Kind == K.Word && Starts.Contains(t.Text))
                {
                    Tok prev = s.Toks.Count > 0 ? s.Toks[s.Toks.Count - 1] : null;
                    string w = t.Text.ToUpperInvariant();
                    bool cont = false;
                    if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")
                        || (prev.Is("ON") || prev.Is("FOR")) && (verb == "CREATE" || verb == "ALTER" || verb == "DECLARE")
                        || (verb == "GRANT" || verb == "REVOKE" || verb == "DENY") && (prev.Is(",") || prev.Is(verb)))) cont = true;
                    else if (w == "WITH") cont = !(c.At(1) != null && c.At(1).IsName && c.At(2) != null && (c.At(2).Is("AS") || c.At(2).Is("(")));
                    else if (w == "IF" && prev != null && (prev.Is("TABLE") || prev.Is("VIEW") || prev.Is("PROCEDURE") || prev.Is("PROC") || prev.Is("INDEX") || prev.Is("FUNCTION") || prev.Is("DATABASE") || prev.Is("COLUMN") || prev.Is("CONSTRAINT") || prev.Is("TRIGGER"))) cont = true;
                    else if (verb == null && (w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE" || w == "MERGE")) { verb = w; cont = true; }
                    else if (verb == "INSERT" && !seenBody && (w == "SELECT" || w == "EXEC" || w == "EXECUTE")) { seenBody = true; cont = true; }
                    else if (verb == "UPDATE" && w == "SET" && !seenSet) { seenSet = true; cont = true; }
                    else if (verb == "ALTER" && w == "SET") cont = true;
                    else if (verb == "ALTER" && w == "ROLLBACK" && prev != null && prev.Is("WITH")) cont = true;   // ALTER DATABASE ... SET SINGLE_USER WITH ROLLBACK IMMEDIATE
                    else if ((w == "SAVE") && !(c.At(1) != null && (c.At(1).Is("TRAN") || c.At(1).Is("TRANSACTION")))) cont = true;
                    if (!cont) break;
                }
                if (verb == "INSERT" && depth == 0 && t.Is("VALUES")) seenBody = true;
                s.Toks.Add(t);
                c.P++;
            }
            return s;
        }
    }

    /// <summary>An error that goes back to the client as a TDS ERROR token.</summary>
    internal sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly int Class;
        public SqlError(int number, string message, int cls = 16) : base(message) { Number = number; Class = cls; }
    }
}
