// Stand-in for SQL Server (stubs/SqlServer): T-SQL built-in functions that SQLite lacks (registered on each
// SQLite connection), and the conversions between T-SQL types, SQLite values and TDS values.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    internal sealed class Fn : SQLiteFunction
    {
        private readonly Func<object[], object> _f;
        public Fn(Func<object[], object> f) { _f = f; }
        public override object Invoke(object[] args)
        {
            // an exception returned, not thrown, is the function's error (a thrown one would give NULL)
            try { return _f(args); }
            catch (SqlError e) { return e; }
        }
    }

    internal static class Funcs
    {
        private static void Bind(SQLiteConnection c, string name, int argc, Func<object[], object> f)
        {
            c.BindFunction(new SQLiteFunctionAttribute(name, argc, FunctionType.Scalar), new Fn(f));
        }

        private static bool Null(object o) { return o == null || o is DBNull; }
        private static string AsString(object o) { return Null(o) ? null : o is double ? ((double)o).ToString(CultureInfo.InvariantCulture) : Convert.ToString(o, CultureInfo.InvariantCulture); }
        private static long AsLong(object o) { return Convert.ToInt64(Conv.To("bigint", o)); }
        private static object NullIfAnyNull(Func<object> f, params object[] args) { return args.Any(Null) ? DBNull.Value : f(); }

        public static void Register(SQLiteConnection c, Session s)
        {
            Bind(c, "tsql_convert", 2, a => Conv.ToSqlite(Conv.To((string)a[0], a[1])));
            Bind(c, "tsql_convert", 3, a => Conv.ToSqlite(Conv.To((string)a[0], a[1], Null(a[2]) ? 0 : (int)AsLong(a[2]))));
            Bind(c, "tsql_divisor", 1, a => a[0] is long && (long)a[0] == 0 || a[0] is double && (double)a[0] == 0 ? throw new SqlError(8134, "Divide by zero error encountered.") : a[0]);
            Bind(c, "tsql_getutcdate", 0, a => Conv.Format(DateTime.UtcNow));
            Bind(c, "tsql_datetext", 1, a => a[0] is string ? Rewriter.DateText((string)a[0]) : a[0]);
            Bind(c, "tsql_dateadd", 3, a => NullIfAnyNull(() => Conv.Format(DateAdd((string)a[0], AsLong(a[1]), Conv.Date(a[2]))), a[1], a[2]));
            Bind(c, "tsql_datediff", 3, a => NullIfAnyNull(() => DateDiff((string)a[0], Conv.Date(a[1]), Conv.Date(a[2])), a[1], a[2]));
            Bind(c, "tsql_datepart", 2, a => NullIfAnyNull(() => DatePart((string)a[0], Conv.Date(a[1])), a[1]));
            Bind(c, "tsql_datename", 2, a => NullIfAnyNull(() => DateName((string)a[0], Conv.Date(a[1])), a[1]));
            Bind(c, "tsql_len", 1, a => NullIfAnyNull(() => (long)AsString(a[0]).TrimEnd(' ').Length, a[0]));
            Bind(c, "tsql_datalength", 1, a => NullIfAnyNull(() => a[0] is byte[] ? (long)((byte[])a[0]).Length : (long)AsString(a[0]).Length, a[0]));
            Bind(c, "tsql_charindex", 2, a => NullIfAnyNull(() => (long)AsString(a[1]).IndexOf(AsString(a[0]), StringComparison.OrdinalIgnoreCase) + 1, a[0], a[1]));
            Bind(c, "tsql_charindex", 3, a => NullIfAnyNull(() =>
            {
                string h = AsString(a[1]);
                int st = Math.Max(0, (int)AsLong(a[2]) - 1);
                return st > h.Length ? 0L : (long)h.IndexOf(AsString(a[0]), st, StringComparison.OrdinalIgnoreCase) + 1;
            }, a[0], a[1], a[2]));
            Bind(c, "tsql_left", 2, a => NullIfAnyNull(() => { string x = AsString(a[0]); int n = (int)Math.Max(0, AsLong(a[1])); return x.Substring(0, Math.Min(n, x.Length)); }, a[0], a[1]));
            Bind(c, "tsql_right", 2, a => NullIfAnyNull(() => { string x = AsString(a[0]); int n = (int)Math.Max(0, AsLong(a[1])); return x.Substring(x.Length - Math.Min(n, x.Length)); }, a[0], a[1]));
            Bind(c, "tsql_stuff", 4, a => NullIfAnyNull(() =>
            {
                string x = AsString(a[0]);
                int st = (int)AsLong(a[1]) - 1, n = (int)AsLong(a[2]);
                if (st < 0 || st > x.Length) return DBNull.Value;
                return x.Substring(0, st) + (AsString(a[3]) ?? "") + x.Substring(Math.Min(x.Length, st + n));
            }, a[0], a[1], a[2]));
            Bind(c, "tsql_replicate", 2, a => NullIfAnyNull(() => string.Concat(Enumerable.Repeat(AsString(a[0]), (int)Math.Max(0, AsLong(a[1])))), a[0], a[1]));
            Bind(c, "tsql_space", 1, a => NullIfAnyNull(() => new string(' ', (int)Math.Max(0, AsLong(a[0]))), a[0]));
            Bind(c, "tsql_ceiling", 1, a => NullIfAnyNull(() => a[0] is long ? a[0] : Math.Ceiling(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)), a[0]));
            Bind(c, "tsql_floor", 1, a => NullIfAnyNull(() => a[0] is long ? a[0] : Math.Floor(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)), a[0]));
            Bind(c, "tsql_round", 2, a => NullIfAnyNull(() => Round(a[0], (int)AsLong(a[1]), false), a[0], a[1]));
            Bind(c, "tsql_round", 3, a => NullIfAnyNull(() => Round(a[0], (int)AsLong(a[1]), !Null(a[2]) && AsLong(a[2]) != 0), a[0], a[1]));
            Bind(c, "tsql_power", 2, a => NullIfAnyNull(() => Math.Pow(Convert.ToDouble(a[0], CultureInfo.InvariantCulture), Convert.ToDouble(a[1], CultureInfo.InvariantCulture)), a[0], a[1]));
            Bind(c, "tsql_sqrt", 1, a => NullIfAnyNull(() => Math.Sqrt(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)), a[0]));
            Bind(c, "tsql_isnumeric", 1, a => { double d; return !Null(a[0]) && (a[0] is long || a[0] is double || double.TryParse(AsString(a[0]), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) ? 1L : 0L; });
            Bind(c, "tsql_isdate", 1, a => { DateTime d; return !Null(a[0]) && a[0] is string && Conv.TryDate((string)a[0], out d) ? 1L : 0L; });
            Bind(c, "tsql_newid", 0, a => Guid.NewGuid().ToString().ToUpperInvariant());
            Bind(c, "tsql_str", -1, a => NullIfAnyNull(() =>
            {
                int len = a.Length > 1 ? (int)AsLong(a[1]) : 10, dec = a.Length > 2 ? (int)AsLong(a[2]) : 0;
                string r = Math.Round(Convert.ToDouble(a[0], CultureInfo.InvariantCulture), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture);
                return r.Length > len ? new string('*', len) : r.PadLeft(len);
            }, a[0]));
            Bind(c, "tsql_patindex", 2, a => NullIfAnyNull(() =>
            {
                string p = System.Text.RegularExpressions.Regex.Escape(AsString(a[0])).Replace("%", ".*").Replace("_", ".").Replace("\\[", "[").Replace("\\]", "]");
                var m = System.Text.RegularExpressions.Regex.Match(AsString(a[1]), "^" + p.TrimStart('.', '*').Insert(0, p.StartsWith(".*") ? ".*?(" : "(") + ")", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
                return m.Success ? (long)m.Groups[1].Index + 1 : 0L;
            }, a[0], a[1]));
            Bind(c, "tsql_db_name", 0, a => s.Db);
            Bind(c, "tsql_db_name", 1, a => s.Db);
            Bind(c, "db_id", 0, a => (long)s.DbId(s.Db));
            Bind(c, "db_id", 1, a => NullIfAnyNull(() => { int id = s.DbId(AsString(a[0])); return id == 0 ? (object)DBNull.Value : (long)id; }, a[0]));
            Bind(c, "tsql_concat", -1, a => string.Concat(a.Select(x => AsString(x) ?? "")));
            Bind(c, "tsql_reverse", 1, a => NullIfAnyNull(() => new string(AsString(a[0]).Reverse().ToArray()), a[0]));
            Bind(c, "tsql_quotename", -1, a => NullIfAnyNull(() => "[" + AsString(a[0]).Replace("]", "]]") + "]", a[0]));
            Bind(c, "tsql_rand", -1, a => new Random().NextDouble());
            Bind(c, "tsql_objname", 1, a => NullIfAnyNull(() => Session.StripName(AsString(a[0])), a[0]));
            Bind(c, "tsql_object_name", -1, a => NullIfAnyNull(() =>
            {
                using (SQLiteCommand q = new SQLiteCommand("SELECT name FROM sys_objects WHERE object_id = @i", c))
                {
                    q.Parameters.AddWithValue("@i", a[0]);
                    return q.ExecuteScalar() ?? DBNull.Value;
                }
            }, a[0]));
        }

        public static void BindUserFunction(SQLiteConnection c, Session s, Proc p)
        {
            Bind(c, p.Name, p.Params.Count, a => s.CallFunction(p, a));
        }

        private static object Round(object v, int digits, bool truncate)
        {
            if (v is long && digits >= 0) return v;
            decimal d = Convert.ToDecimal(Conv.To("decimal(38,10)", v));
            decimal f = (decimal)Math.Pow(10, Math.Abs(digits));
            decimal r;
            if (digits >= 0) r = truncate ? Math.Truncate(d * f) / f : Math.Round(d, digits, MidpointRounding.AwayFromZero);
            else r = truncate ? Math.Truncate(d / f) * f : Math.Round(d / f, MidpointRounding.AwayFromZero) * f;
            return v is long ? (object)(long)r : (double)r;
        }

        private static readonly Dictionary<string, string> Parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"yy","year"},{"yyyy","year"},{"qq","quarter"},{"q","quarter"},{"mm","month"},{"m","month"},{"dy","dayofyear"},{"y","dayofyear"},
            {"dd","day"},{"d","day"},{"wk","week"},{"ww","week"},{"dw","weekday"},{"w","weekday"},{"hh","hour"},{"mi","minute"},{"n","minute"},
            {"ss","second"},{"s","second"},{"ms","millisecond"}
        };

        private static string Part(string p)
        {
            string k = p.Trim('\'', '"'), r;
            if (Parts.TryGetValue(k, out r)) return r;
            if (Parts.ContainsValue(k.ToLowerInvariant())) return k.ToLowerInvariant();
            throw new SqlError(155, "'" + p + "' is not a recognized datepart option.");
        }

        private static DateTime DateAdd(string part, long n, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.AddYears((int)n);
                case "quarter": return d.AddMonths((int)n * 3);
                case "month": return d.AddMonths((int)n);
                case "week": return d.AddDays(7 * n);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        private static long DateDiff(string part, DateTime a, DateTime b)
        {
            switch (Part(part))
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": return (Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": return (Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": return (Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                case "millisecond": return (long)(b - a).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        private static long Trunc(DateTime d, long unit) { return d.Ticks - d.Ticks % unit; }

        private static long DatePart(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "week": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: return d.Day;
            }
        }

        private static string DateName(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "month": return CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(d.Month);
                case "weekday": return d.DayOfWeek.ToString();
                default: return DatePart(part, d).ToString();
            }
        }
    }

    /// <summary>Values between T-SQL types, SQLite storage and TDS.</summary>
    internal static class Conv
    {
        private static readonly System.Text.RegularExpressions.Regex CanonicalDate = new System.Text.RegularExpressions.Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d\d\d$");

        public static string Format(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture); }

        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
            "yyyy/MM/dd HH:mm:ss.FFFFFFF", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd HH:mm", "yyyy/MM/dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-M-d H:m:s", "yyyy-M-d", "yyyy/M/d H:m:s", "yyyy/M/d",
            "yyyy.MM.dd", "HH:mm:ss", "HH:mm"
        };

        public static bool TryDate(string s, out DateTime d)
        {
            s = s.Trim();
            if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return true;
            return s.Length >= 6 && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        public static DateTime Date(object v)
        {
            if (v is DateTime) return (DateTime)v;
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
            DateTime d;
            string s = Convert.ToString(v, CultureInfo.InvariantCulture);
            if (s.Trim().Length == 0) return new DateTime(1900, 1, 1);   // '' is day 0, as on SQL Server
            if (TryDate(s, out d)) return d;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string '" + s + "'.");
        }

        /// <summary>Raw value of a result column: long, double, string, byte[] or DBNull.</summary>
        public static object Raw(SQLiteDataReader r, int i)
        {
            switch (r.GetFieldAffinity(i))
            {
                case TypeAffinity.Null: return DBNull.Value;
                case TypeAffinity.Int64: return r.GetInt64(i);
                case TypeAffinity.Double: return r.GetDouble(i);
                case TypeAffinity.Blob: return r.GetValue(i);
                default: return r.GetString(i);
            }
        }

        /// <summary>A .NET value as SQLite stores it.</summary>
        public static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is decimal) return (double)(decimal)v;
            if (v is DateTime) return Format((DateTime)v);
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is Guid) return v.ToString().ToUpperInvariant();
            if (v is int || v is short || v is byte || v is sbyte || v is ushort || v is uint) return Convert.ToInt64(v);
            if (v is float) return (double)(float)v;
            if (v is TimeSpan) return ((TimeSpan)v).ToString();
            return v;
        }

        private static int Arg(string type, int k, int dflt)
        {
            int p = type.IndexOf('(');
            if (p < 0) return dflt;
            string[] a = type.Substring(p + 1).TrimEnd(')', ' ').Split(',');
            int n;
            return k < a.Length && int.TryParse(a[k].Trim(), out n) ? n : a[0].Trim().Equals("max", StringComparison.OrdinalIgnoreCase) ? int.MaxValue : dflt;
        }

        /// <summary>The type's name without its length or precision, in lower case.</summary>
        public static string Base(string type)
        {
            int p = type.IndexOf('(');
            return (p < 0 ? type : type.Substring(0, p)).Trim().ToLowerInvariant();
        }

        /// <summary>CAST/CONVERT of a value (SQLite raw or .NET) to a T-SQL type; the result is a .NET value.</summary>
        public static object To(string type, object v, int style = -1)
        {
            if (v == null || v is DBNull || type == null) return v ?? DBNull.Value;
            string b = Base(type);
            string cat = Rewriter.Category(type);
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (cat)
            {
                case "int":
                    {
                        if (v is string)
                        {
                            decimal d;
                            string s = ((string)v).Trim();
                            if (s.Length == 0) return 0L;   // '' is 0, as on SQL Server
                            if (!decimal.TryParse(s, NumberStyles.Float, inv, out d)) throw new SqlError(245, "Conversion failed when converting the varchar value '" + v + "' to data type " + b + ".");
                            return (long)decimal.Truncate(d);
                        }
                        if (v is double) return (long)Math.Truncate((double)v);
                        if (v is DateTime) return (long)((DateTime)v - new DateTime(1900, 1, 1)).TotalDays;
                        return Convert.ToInt64(v);
                    }
                case "bit":
                    if (v is string) { string s = ((string)v).Trim(); if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true; if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return false; return Convert.ToDouble(To("float", v)) != 0; }
                    return Convert.ToDouble(v) != 0;
                case "dec":
                    {
                        decimal d;
                        if (v is string)
                        {
                            if (!decimal.TryParse(((string)v).Trim(), NumberStyles.Float, inv, out d)) throw new SqlError(8114, "Error converting data type varchar to " + b + ".");
                        }
                        else if (v is double) d = (decimal)(double)v;
                        else if (v is bool) d = (bool)v ? 1 : 0;
                        else d = Convert.ToDecimal(v, inv);
                        int scale = b == "money" || b == "smallmoney" ? 4 : Arg(type, 1, type.Contains("(") ? 0 : -1);
                        return scale >= 0 ? Math.Round(d, Math.Min(scale, 28), MidpointRounding.AwayFromZero) : d;
                    }
                case "float":
                    if (v is string) { double d; if (((string)v).Trim().Length == 0) return 0d; if (!double.TryParse(((string)v).Trim(), NumberStyles.Float, inv, out d)) throw new SqlError(8114, "Error converting data type varchar to float."); return d; }
                    return Convert.ToDouble(v, inv);
                case "date":
                    {
                        DateTime d = style > 0 && v is string ? ParseStyled((string)v, style) : Date(v);
                        if (b == "date") return d.Date;
                        if (b == "smalldatetime") return new DateTime(d.Ticks - d.Ticks % TimeSpan.TicksPerMinute).AddMinutes(d.Second >= 30 ? 1 : 0);
                        return d;
                    }
                case "guid":
                    {
                        Guid g;
                        if (v is Guid) return v;
                        if (v is byte[] && ((byte[])v).Length == 16) return new Guid((byte[])v);
                        if (!Guid.TryParse(Convert.ToString(v).Trim(), out g)) throw new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
                        return g;
                    }
                case "bin":
                    return v is byte[] ? v : v is string ? Encoding.UTF8.GetBytes((string)v) : BitConverter.GetBytes(Convert.ToInt64(v)).Reverse().ToArray();   // big-endian, as a rowversion
                case "str":
                    {
                        string s;
                        DateTime d;
                        if (v is DateTime || style >= 0 && v is string && TryDate((string)v, out d)) s = FormatStyled(v is DateTime ? (DateTime)v : Date(v), style < 0 ? 121 : style);
                        else if (v is double) s = ((double)v).ToString(inv);
                        else if (v is decimal) s = ((decimal)v).ToString(inv);
                        else if (v is bool) s = (bool)v ? "1" : "0";
                        else if (v is byte[]) s = Encoding.UTF8.GetString((byte[])v);
                        else s = Convert.ToString(v, inv);
                        int n = Arg(type, 0, int.MaxValue);
                        if (s.Length > n) s = s.Substring(0, n);
                        if ((b == "char" || b == "nchar") && n != int.MaxValue) s = s.PadRight(n);
                        return s;
                    }
            }
            return v;
        }

        private static DateTime ParseStyled(string s, int style)
        {
            DateTime d;
            string f = style == 103 || style == 3 ? "dd/MM/yyyy" : style == 101 || style == 1 ? "MM/dd/yyyy" : style == 104 ? "dd.MM.yyyy" : style == 105 ? "dd-MM-yyyy" : null;
            if (f != null && DateTime.TryParseExact(s.Trim().Split(' ')[0], f, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return Date(s);
        }

        private static readonly Dictionary<int, string> Styles = new Dictionary<int, string>
        {
            {1,"MM/dd/yy"},{101,"MM/dd/yyyy"},{2,"yy.MM.dd"},{102,"yyyy.MM.dd"},{3,"dd/MM/yy"},{103,"dd/MM/yyyy"},{4,"dd.MM.yy"},{104,"dd.MM.yyyy"},
            {5,"dd-MM-yy"},{105,"dd-MM-yyyy"},{106,"dd MMM yyyy"},{8,"HH:mm:ss"},{108,"HH:mm:ss"},{24,"HH:mm:ss"},{10,"MM-dd-yy"},{110,"MM-dd-yyyy"},{11,"yy/MM/dd"},
            {111,"yyyy/MM/dd"},{12,"yyMMdd"},{112,"yyyyMMdd"},{114,"HH:mm:ss:fff"},{20,"yyyy-MM-dd HH:mm:ss"},{120,"yyyy-MM-dd HH:mm:ss"},
            {23,"yyyy-MM-dd"},{126,"yyyy-MM-ddTHH:mm:ss.fff"},{0,"MMM dd yyyy h:mmtt"},{100,"MMM dd yyyy h:mmtt"}
        };

        private static string FormatStyled(DateTime d, int style)
        {
            string f;
            return d.ToString(Styles.TryGetValue(style, out f) ? f : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        /// <summary>The TDS type of a result column from its T-SQL type (or, without one, from its values);
        /// the values are converted in place to what that TDS type carries.</summary>
        public static SqlType Column(string type, object[] vals)
        {
            if (type != null)
            {
                try
                {
                    SqlType t = TdsType(type, vals);
                    if (t != null)
                    {
                        object[] conv = new object[vals.Length];
                        for (int i = 0; i < vals.Length; i++) conv[i] = ToTds(t, To(type, vals[i]));
                        Array.Copy(conv, vals, vals.Length);
                        return t;
                    }
                }
                catch (Exception) { }
            }
            // from the values
            bool anyText = false, anyReal = false, anyInt = false, anyBlob = false;
            long max = 0;
            foreach (object v in vals)
            {
                if (v is string) anyText = true;
                else if (v is double) anyReal = true;
                else if (v is long) { anyInt = true; max = Math.Max(max, Math.Abs((long)v)); }
                else if (v is byte[]) anyBlob = true;
            }
            // text in the layout of GETDATE()/DATEADD()/CONVERT(datetime) results is a datetime
            if (anyText && !anyReal && !anyInt && !anyBlob && vals.All(v => !(v is string) || CanonicalDate.IsMatch((string)v))) anyText = false;
            string guess = !anyText && !anyReal && !anyInt && !anyBlob && vals.Any(v => v is string) ? "datetime" : anyBlob && !anyText ? "varbinary" : anyText || !(anyReal || anyInt) ? "nvarchar" : anyReal ? "decimal(38," + Math.Min(10, vals.Where(x => x is double).Select(x => Math.Max(0, (int)((decimal.GetBits((decimal)(double)x)[3] >> 16) & 0xFF))).DefaultIfEmpty(0).Max()) + ")" : max > int.MaxValue ? "bigint" : "int";
            SqlType g = TdsType(guess, vals);
            for (int i = 0; i < vals.Length; i++) vals[i] = ToTds(g, To(guess, vals[i]));
            return g;
        }

        private static SqlType TdsType(string type, object[] vals)
        {
            string b = Base(type);
            switch (b)
            {
                case "tinyint": return SqlType.Int(1);
                case "smallint": return SqlType.Int(2);
                case "int": case "integer": return SqlType.Int(4);
                case "bigint": return SqlType.Int(8);
                case "bit": return SqlType.Bit;
                case "money": case "smallmoney": return SqlType.Money;
                case "float": case "real": case "double": return SqlType.Float;
            }
            switch (Rewriter.Category(type))
            {
                case "dec": return SqlType.Decimal(Math.Max(1, Math.Min(38, Arg(type, 0, 18))), Math.Min(38, Arg(type, 1, 0)));
                case "date": return SqlType.DateTime;
                case "guid": return SqlType.Guid;
                case "bin": return SqlType.VarBinary(vals.Any(v => v is byte[] && ((byte[])v).Length > 8000));
                case "str": return SqlType.NVarChar(vals.Any(v => v != null && !(v is DBNull) && Convert.ToString(v, CultureInfo.InvariantCulture).Length > 4000));
            }
            return null;
        }

        /// <summary>A value in the .NET type that TdsWriter.Value writes for the TDS type.</summary>
        public static object ToTds(SqlType t, object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            switch (t.Tds)
            {
                case 0x26: return Convert.ToInt64(To("bigint", v));
                case 0x68: return To("bit", v);
                case 0x6D: return To("float", v);
                case 0x6E: case 0x6A: case 0x6C: return To("decimal", v);
                case 0x6F: case 0x28: case 0x2A: case 0x2B: return To("datetime", v);
                case 0x29: return v is TimeSpan ? v : To("datetime", v) is DateTime ? ((DateTime)To("datetime", v)).TimeOfDay : v;
                case 0x24: return To("uniqueidentifier", v);
            }
            if (t.IsBinary) return To("varbinary", v);
            return To("nvarchar", v);
        }
    }
}
