// Stand-in for SQL Server (stubs/SqlServer): the TDS 7.4 wire format that System.Data.SqlClient speaks:
// packets, the tokens of a response, and the typed values of RPC parameters and result rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStub
{
    /// <summary>Reads whole messages (one or more packets up to end-of-message) from the client.</summary>
    internal sealed class TdsStream
    {
        private readonly Stream _s;
        public int PacketSize = 4096;
        public TdsStream(Stream s) { _s = s; }

        /// <summary>Next message: type, status of its first packet, payload. Null at end of stream.</summary>
        public byte[] Read(out byte type, out byte status)
        {
            type = 0; status = 0;
            MemoryStream msg = new MemoryStream();
            byte[] head = new byte[8];
            bool first = true;
            while (true)
            {
                if (!Fill(head, 8)) return null;
                if (first) { type = head[0]; status = head[1]; first = false; }
                int len = (head[2] << 8) | head[3];
                byte[] body = new byte[len - 8];
                if (!Fill(body, body.Length)) return null;
                msg.Write(body, 0, body.Length);
                if ((head[1] & 1) != 0) return msg.ToArray();
            }
        }

        private bool Fill(byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = _s.Read(b, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        public void Send(byte type, byte[] data, int spid)
        {
            int max = PacketSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                byte[] p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                _s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            _s.Flush();
        }
    }

    /// <summary>SQL Server type of a column or parameter as it travels in TYPE_INFO.</summary>
    internal sealed class SqlType
    {
        public byte Tds;          // TDS type byte
        public int Length;        // max length (bytes), 0xFFFF = MAX (PLP)
        public byte Precision, Scale;
        public Encoding Enc;      // for ANSI char types

        public static SqlType Int(int len) { return new SqlType { Tds = 0x26, Length = len }; }
        public static readonly SqlType Bit = new SqlType { Tds = 0x68, Length = 1 };
        public static readonly SqlType Float = new SqlType { Tds = 0x6D, Length = 8 };
        public static readonly SqlType Money = new SqlType { Tds = 0x6E, Length = 8 };
        public static readonly SqlType DateTime = new SqlType { Tds = 0x6F, Length = 8 };
        public static readonly SqlType Guid = new SqlType { Tds = 0x24, Length = 16 };
        public static SqlType Decimal(int p, int s) { return new SqlType { Tds = 0x6A, Length = 17, Precision = (byte)p, Scale = (byte)s }; }
        public static SqlType NVarChar(bool max) { return new SqlType { Tds = 0xE7, Length = max ? 0xFFFF : 8000 }; }
        public static SqlType VarBinary(bool max) { return new SqlType { Tds = 0xA5, Length = max ? 0xFFFF : 8000 }; }

        public bool IsString { get { return Tds == 0xE7 || Tds == 0xEF || Tds == 0xA7 || Tds == 0xAF || Tds == 0x23 || Tds == 0x63 || Tds == 0xF1; } }
        public bool IsUnicode { get { return Tds == 0xE7 || Tds == 0xEF || Tds == 0x63 || Tds == 0xF1; } }
        public bool IsBinary { get { return Tds == 0xA5 || Tds == 0xAD || Tds == 0x22; } }
        public bool IsPlp { get { return Length == 0xFFFF && (IsString || IsBinary) || Tds == 0xF1; } }

        /// <summary>The T-SQL name, used for DECLAREd types of procedure parameters.</summary>
        public string Name
        {
            get
            {
                switch (Tds)
                {
                    case 0x26: return Length == 1 ? "tinyint" : Length == 2 ? "smallint" : Length == 8 ? "bigint" : "int";
                    case 0x68: return "bit";
                    case 0x6A: case 0x6C: return "decimal(" + Precision + "," + Scale + ")";
                    case 0x6D: return "float";
                    case 0x6E: return "money";
                    case 0x6F: case 0x28: case 0x2A: case 0x2B: return "datetime";
                    case 0x24: return "uniqueidentifier";
                    default: return IsBinary ? "varbinary" : "nvarchar";
                }
            }
        }
    }

    /// <summary>Builds the token stream of one response.</summary>
    internal sealed class TdsWriter
    {
        public readonly MemoryStream Buf = new MemoryStream();
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS: LCID 0x0804, code page 936
        public static readonly Encoding Ansi = Encoding.GetEncoding(936);

        public void Byte(int b) { Buf.WriteByte((byte)b); }
        public void Short(int v) { Byte(v); Byte(v >> 8); }
        public void Int(long v) { Short((int)v); Short((int)(v >> 16)); }
        public void Long(long v) { Int(v); Int(v >> 32); }
        public void Bytes(byte[] b) { Buf.Write(b, 0, b.Length); }
        public void BVarChar(string s) { s = s ?? ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            byte[] n = Encoding.Unicode.GetBytes(newValue), o = Encoding.Unicode.GetBytes(oldValue);
            Byte(0xE3); Short(3 + n.Length + o.Length); Byte(type);
            Byte(newValue.Length); Bytes(n); Byte(oldValue.Length); Bytes(o);
        }

        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3); Short(3 + newValue.Length + oldValue.Length); Byte(type);
            Byte(newValue.Length); Bytes(newValue); Byte(oldValue.Length); Bytes(oldValue);
        }

        public void Message(bool error, int number, int cls, string text, string proc, int line)
        {
            byte[] t = Encoding.Unicode.GetBytes(text), s = Encoding.Unicode.GetBytes("SqlServerStub"), p = Encoding.Unicode.GetBytes(proc ?? "");
            Byte(error ? 0xAA : 0xAB);
            Short(4 + 1 + 1 + 2 + t.Length + 1 + s.Length + 1 + p.Length + 4);
            Int(number); Byte(1); Byte(cls);
            Short(text.Length); Bytes(t); Byte(s.Length / 2); Bytes(s); Byte(p.Length / 2); Bytes(p); Int(line);
        }

        public void LoginAck()
        {
            byte[] name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
            Byte(0xAD); Short(1 + 4 + 1 + name.Length + 4);
            Byte(1); Byte(0x74); Byte(0); Byte(0); Byte(4);
            Byte(name.Length / 2); Bytes(name);
            Byte(11); Byte(0); Byte(0x08); Byte(0x34); // 11.0.2100
        }

        public const int DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttn = 0x20;

        public void Done(int token, int status, int curCmd, long count)
        {
            Byte(token); Short(status); Short(curCmd); Long(count);
        }

        public void TypeInfo(SqlType t)
        {
            Byte(t.Tds);
            switch (t.Tds)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: Byte(t.Length); break;
                case 0x6A: case 0x6C: Byte(17); Byte(t.Precision); Byte(t.Scale); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: Byte(t.Scale); break;
                case 0xF1: Byte(0); break;
                default:
                    Short(t.Length);
                    if (t.IsString) Bytes(Collation);
                    break;
            }
        }

        public void ColMetaData(IList<string> names, IList<SqlType> types)
        {
            Byte(0x81); Short(names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                Int(0); Short(0x0009); // user type; flags: nullable, updatable
                TypeInfo(types[i]);
                BVarChar(names[i]);
            }
        }

        /// <summary>One value in the layout of its TYPE_INFO; the value is already of the matching .NET type.</summary>
        public void Value(SqlType t, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (t.IsPlp)
            {
                if (isNull) { Long(-1); return; }
                byte[] b = Bytes(t, v);
                Long(b.Length);
                if (b.Length > 0) { Int(b.Length); Bytes(b); }
                Int(0);
                return;
            }
            if (t.IsString || t.IsBinary)
            {
                if (isNull) { Short(0xFFFF); return; }
                byte[] b = Bytes(t, v);
                Short(b.Length); Bytes(b);
                return;
            }
            if (isNull) { Byte(0); return; }
            switch (t.Tds)
            {
                case 0x26:
                    long l = Convert.ToInt64(v);
                    Byte(t.Length);
                    for (int i = 0; i < t.Length; i++) Byte((int)(l >> (8 * i)));
                    break;
                case 0x68: Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); break;
                case 0x6D:
                    if (t.Length == 4) { Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); }
                    else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); }
                    break;
                case 0x6E:
                    long m = (long)decimal.Round(Convert.ToDecimal(v) * 10000m);
                    if (t.Length == 4) { Byte(4); Int(m); }
                    else { Byte(8); Int(m >> 32); Int(m); }
                    break;
                case 0x6F:
                    DateTime d = (DateTime)v;
                    TimeSpan span = d - new DateTime(1900, 1, 1);
                    if (t.Length == 4) { Byte(4); Short(span.Days); Short((int)(d.TimeOfDay.TotalMinutes)); break; }
                    Byte(8); Int(span.Days); Int((long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
                    break;
                case 0x24: Byte(16); Bytes(((Guid)v).ToByteArray()); break;
                case 0x6A: case 0x6C:
                    decimal dv = decimal.Round(Convert.ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                    int[] bits = decimal.GetBits(dv);
                    BigInteger mant = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
                    mant *= BigInteger.Pow(10, t.Scale - ((bits[3] >> 16) & 0xFF));
                    Byte(17); Byte(bits[3] < 0 ? 0 : 1);
                    byte[] mb = mant.ToByteArray();
                    for (int i = 0; i < 16; i++) Byte(i < mb.Length ? mb[i] : 0);
                    break;
                case 0x28: Byte(3); WriteDate((DateTime)v); break;
                case 0x29: case 0x2A: case 0x2B:
                    DateTime dt = v is DateTimeOffset ? ((DateTimeOffset)v).DateTime : (DateTime)v;
                    int tl = t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5;
                    Byte(tl + (t.Tds == 0x29 ? 0 : 3) + (t.Tds == 0x2B ? 2 : 0));
                    long units = dt.TimeOfDay.Ticks / (long)Math.Pow(10, 7 - t.Scale);
                    for (int i = 0; i < tl; i++) Byte((int)(units >> (8 * i)));
                    if (t.Tds != 0x29) WriteDate(dt);
                    if (t.Tds == 0x2B) Short(0);
                    break;
                default: throw new NotSupportedException("TDS type 0x" + t.Tds.ToString("X2"));
            }
        }

        private void WriteDate(DateTime d)
        {
            int days = (int)(d.Date - DateTime.MinValue).TotalDays;
            Byte(days); Byte(days >> 8); Byte(days >> 16);
        }

        private static byte[] Bytes(SqlType t, object v)
        {
            if (t.IsBinary) return v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v));
            string s = v as string ?? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            return t.IsUnicode ? Encoding.Unicode.GetBytes(s) : (t.Enc ?? Ansi).GetBytes(s);
        }
    }

    /// <summary>Reads the payload of a client message: LOGIN7 fields, RPC names, parameters with their types.</summary>
    internal sealed class TdsReader
    {
        public readonly byte[] B;
        public int Pos;
        public TdsReader(byte[] b) { B = b; }

        public bool More { get { return Pos < B.Length; } }
        public int Byte() { return B[Pos++]; }
        public int UShort() { int v = B[Pos] | (B[Pos + 1] << 8); Pos += 2; return v; }
        public long Int() { long v = (uint)(B[Pos] | (B[Pos + 1] << 8) | (B[Pos + 2] << 16) | (B[Pos + 3] << 24)); Pos += 4; return v; }
        public long Long() { long lo = Int(), hi = Int(); return (hi << 32) | lo; }
        public byte[] Take(int n) { byte[] r = new byte[n]; Buffer.BlockCopy(B, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(B, Pos, chars * 2); Pos += chars * 2; return s; }

        /// <summary>Skips ALL_HEADERS at the start of SQL batch, RPC and transaction-manager requests.</summary>
        public void SkipHeaders()
        {
            if (B.Length >= 4) { long total = Int(); if (total < 4 || total > B.Length) Pos = 0; else Pos = (int)total; }
        }

        public SqlType TypeInfo()
        {
            SqlType t = new SqlType { Tds = (byte)Byte() };
            switch (t.Tds)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Length = Byte(); break;
                case 0x30: t.Length = 1; t.Tds = 0x26; break;          // fixed types, turned into their nullable forms
                case 0x34: t.Length = 2; t.Tds = 0x26; break;
                case 0x38: t.Length = 4; t.Tds = 0x26; break;
                case 0x7F: t.Length = 8; t.Tds = 0x26; break;
                case 0x32: t.Length = 1; t.Tds = 0x68; break;
                case 0x3E: t.Length = 8; t.Tds = 0x6D; break;
                case 0x3B: t.Length = 4; t.Tds = 0x6D; break;
                case 0x3D: t.Length = 8; t.Tds = 0x6F; break;
                case 0x3A: t.Length = 4; t.Tds = 0x6F; break;
                case 0x3C: t.Length = 8; t.Tds = 0x6E; break;
                case 0x7A: t.Length = 4; t.Tds = 0x6E; break;
                case 0x28: t.Length = 3; break;
                case 0x29: case 0x2A: case 0x2B: t.Scale = (byte)Byte(); break;
                case 0x6A: case 0x6C: case 0x37: case 0x3F: t.Length = Byte(); t.Precision = (byte)Byte(); t.Scale = (byte)Byte(); t.Tds = 0x6A; break;
                case 0x22: case 0x23: case 0x63:
                    t.Length = (int)Int();
                    if (t.Tds != 0x22) Collation(t);
                    break;
                case 0xF1: if (Byte() != 0) { Pos += Byte() * 2; Pos += Byte() * 2; Pos += UShort() * 2; } t.Length = 0xFFFF; break;
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    t.Length = UShort();
                    if (t.IsString) Collation(t);
                    break;
                default: throw new NotSupportedException("parameter type 0x" + t.Tds.ToString("X2"));
            }
            return t;
        }

        private void Collation(SqlType t)
        {
            byte[] c = Take(5);
            int lcid = c[0] | (c[1] << 8) | ((c[2] & 0x0F) << 16);
            try { t.Enc = Encoding.GetEncoding(new System.Globalization.CultureInfo(lcid).TextInfo.ANSICodePage); }
            catch { t.Enc = TdsWriter.Ansi; }
        }

        /// <summary>A parameter value as a .NET value (DBNull for NULL).</summary>
        public object Value(SqlType t)
        {
            if (t.Tds == 0x22 || t.Tds == 0x23 || t.Tds == 0x63)
            {
                long n = Int();
                return n == 0xFFFFFFFF ? DBNull.Value : Decode(t, Take((int)n));
            }
            if (t.IsPlp)
            {
                long total = Long();
                if (total == -1) return DBNull.Value;
                MemoryStream ms = new MemoryStream();
                for (int n = (int)Int(); n > 0; n = (int)Int()) ms.Write(Take(n), 0, n);
                return Decode(t, ms.ToArray());
            }
            if (t.IsString || t.IsBinary)
            {
                int n = UShort();
                return n == 0xFFFF ? DBNull.Value : Decode(t, Take(n));
            }
            int len = Byte();
            if (len == 0) return DBNull.Value;
            int start = Pos;
            Pos += len;
            switch (t.Tds)
            {
                case 0x26:
                    long l = 0;
                    for (int i = len - 1; i >= 0; i--) l = (l << 8) | B[start + i];
                    return len == 1 ? l : len == 2 ? (short)l : len == 4 ? (int)l : l;
                case 0x68: return B[start] != 0;
                case 0x6D: return len == 4 ? BitConverter.ToSingle(B, start) : BitConverter.ToDouble(B, start);
                case 0x6E:
                    long m = len == 4 ? BitConverter.ToInt32(B, start) : ((long)BitConverter.ToInt32(B, start) << 32) | BitConverter.ToUInt32(B, start + 4);
                    return m / 10000m;
                case 0x6F:
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(B, start)).AddMinutes(BitConverter.ToUInt16(B, start + 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(B, start)).AddTicks((long)Math.Round(BitConverter.ToUInt32(B, start + 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case 0x24: byte[] g = new byte[16]; Buffer.BlockCopy(B, start, g, 0, 16); return new Guid(g);
                case 0x6A:
                    byte[] mag = new byte[len]; Buffer.BlockCopy(B, start + 1, mag, 0, len - 1);
                    decimal d = (decimal)new BigInteger(mag) / (decimal)BigInteger.Pow(10, t.Scale);
                    return B[start] == 0 ? -d : d;
                case 0x28: return ReadDate(start);
                case 0x29: case 0x2A: case 0x2B:
                    int tl = t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5;
                    long units = 0;
                    for (int i = tl - 1; i >= 0; i--) units = (units << 8) | B[start + i];
                    TimeSpan time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - t.Scale));
                    if (t.Tds == 0x29) return time;
                    DateTime dt = ReadDate(start + tl).Add(time);
                    if (t.Tds == 0x2B) dt = dt.AddMinutes(BitConverter.ToInt16(B, start + tl + 3));
                    return dt;
            }
            throw new NotSupportedException("parameter type 0x" + t.Tds.ToString("X2"));
        }

        private DateTime ReadDate(int at)
        {
            return DateTime.MinValue.AddDays(B[at] | (B[at + 1] << 8) | (B[at + 2] << 16));
        }

        private static object Decode(SqlType t, byte[] b)
        {
            if (t.IsBinary) return b;
            return t.IsUnicode ? Encoding.Unicode.GetString(b) : (t.Enc ?? TdsWriter.Ansi).GetString(b);
        }
    }
}
