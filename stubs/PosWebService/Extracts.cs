// Stand-in for the head office's web services: the data sets the download program asks for, read
// from the head-office database and packed as password-protected zips of one SQLite file each.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Ionic.Zip;

namespace PosWebService
{
    public class Extracts
    {
        /// <summary>The password the client unzips with (EVMETOR.DownLoad, FrmDataExchange._zipPassword).</summary>
        private const string ZipPassword = "<zip-password>";
        private const string MinTs = "0x0000000000000000";
        private const string NoRows = "0xXXXXXXXXXXXXXXXX";
        private const int ChunkRows = 1000;

        /// <summary>Data sets selected by time_stamp: operation → tables (the first is filtered, the others follow it).</summary>
        private static readonly Dictionary<string, string[]> ByTsSets = new Dictionary<string, string[]>
        {
            { "GetZipSysParam", new[] { "t_sys_system" } },
            { "GetZipPosInfo", new[] { "t_sys_pos_status" } },
            { "GetZipCashierInfo", new[] { "t_sys_operator" } },
            { "GetZipBranchInfo", new[] { "t_bd_branch_info" } },
            { "GetZipBaseCode", new[] { "t_bd_base_code" } },
            { "GetZipPayMentInfo", new[] { "t_bd_payment_info" } },
            { "GetZipItemCls", new[] { "t_bd_item_cls" } },
            { "GetZipItemInfo", new[] { "t_bd_item_info" } },
            { "GetZipItemBarCode", new[] { "t_bd_item_barcode" } },
            { "GetZipPromotionInfo", new[] { "t_rm_plan_master", "t_rm_plan_rule", "t_rm_plan_detail", "t_rm_plan_exceptgoods" } },
            { "GetZipItemElement", new[] { "t_bd_item_element" } },
            { "GetZipItemKitchenPrintInfo", new[] { "t_bd_item_print_setup" } },
            { "GetZipItemComb", new[] { "t_bd_item_combsplit" } },
            { "GetZipVipTypeInfo", new[] { "t_rm_vip_type" } },
            { "GetZipVipInfo", new[] { "t_rm_vip_info" } },
        };

        /// <summary>Data sets selected by modify_date.</summary>
        private static readonly Dictionary<string, string> ByDateSets = new Dictionary<string, string>
        {
            { "GetZipBranchPrice", "t_pc_branch_price" },
            { "GetZipVipBirthdayPlan", "t_vip_birthday_plan_master" },
            { "GetZipVipSpecPrice", "t_rm_vip_speprice_master" },
            { "GetSysBranchCashierStyle", "t_sys_branch_cashierstyle" },
            { "GetSysBranchFormatSupport", "t_sys_branch_formatsupport" },
        };

        /// <summary>Data sets sent in chunks of ChunkRows rows between two time stamps.</summary>
        private static readonly Dictionary<string, string> ChunkSets = new Dictionary<string, string>
        {
            { "GetZipItemInfo_New", "t_bd_item_info" },
            { "GetZipVipInfo_New", "t_rm_vip_info" },
            { "GetZipVipPlusInfo", "t_rm_vip_plusinfo" },
            { "GetZipVipPlusPrice", "t_rm_vip_plus_iteminfo" },
            { "GetOper_Data_Grant", "t_sys_oper_data_grant" },
            { "GetCM_Data_New", "t_sys_cm_data_new" },
        };

        private readonly string _cs;
        private readonly string _root;

        public Extracts(string connectionString, string folder)
        {
            _cs = connectionString;
            _root = Path.GetFullPath(folder);
            Directory.CreateDirectory(ZipDir);
        }

        private string ZipDir { get { return Path.Combine(_root, "webservice", "zip"); } }

        /// <summary>webservice/zip/&lt;name&gt; (or zip/&lt;name&gt;) and Photo/SysLog/&lt;name&gt; in the folder.</summary>
        public string FileFor(string path)
        {
            string name = Path.GetFileName(path);
            if (path == "/webservice/zip/" + name || path == "/zip/" + name) return Path.Combine(ZipDir, name);
            if (path == "/Photo/SysLog/" + name) return Path.Combine(_root, "Photo", "SysLog", name);
            return null;
        }

        public bool TestConnection()
        {
            return Convert.ToInt32(Query("t", "select 1").Rows[0][0]) == 1;
        }

        public string GetMaxTS(string table)
        {
            object max = Query(TsTable(table), "select max(time_stamp) from " + table).Rows[0][0];
            return max == DBNull.Value ? MinTs : Hex(Ts(max));
        }

        /// <summary>Where a first chunked transfer of the table starts: just below its oldest row.</summary>
        public string GetDataTransIniTs(string oldTS, string table)
        {
            object min = Query(TsTable(table), "select min(time_stamp) from " + table).Rows[0][0];
            return min == DBNull.Value ? oldTS : Hex(Math.Max(ParseTs(oldTS), Ts(min) - 1));
        }

        /// <summary>True while the head office has asked this POS to take the table again (t_sys_pos_cm_data).</summary>
        public bool IsCmData(string branchNo, string posId, string table)
        {
            return Convert.ToInt32(Query("t", "select count(*) from t_sys_pos_cm_data where branch_no = @p0 and pos_id = @p1 and table_name = @p2", branchNo, posId, TsTable(table)).Rows[0][0]) > 0;
        }

        public string ByTs(string op, string branchNo, string posId, bool isGetAll, long minFlowId)
        {
            string[] tables;
            if (!ByTsSets.TryGetValue(op, out tables)) throw new NotSupportedException("DownloadService." + op);
            string since = isGetAll ? null : "time_stamp > @p1";
            List<DataTable> data = new List<DataTable> { Rows(tables[0], branchNo, since, minFlowId) };
            foreach (string child in tables.Skip(1))
            {
                // The rules go whole; a plan's details and excepted goods go with the plans sent.
                data.Add(child == "t_rm_plan_rule" ? Rows(child, branchNo, null, null)
                    : Rows(child, branchNo, "plan_no in (select plan_no from " + tables[0] + (since == null ? "" : " where " + since) + ")", minFlowId));
            }
            // A served request of the head office for this table is done (IsCmData turns false).
            Query("t", "delete from t_sys_pos_cm_data where branch_no = @p0 and pos_id = @p1 and table_name = @p2", branchNo, posId, tables[0]);
            string file = Zip(op.Replace("GetZip", "").Replace("GetSys", ""), branchNo, posId, Stamp(), data);
            return Md5(file) + Path.GetFileName(file);
        }

        public string ByDate(string op, string branchNo, string posId, bool isGetAll, DateTime minDate)
        {
            string table;
            if (!ByDateSets.TryGetValue(op, out table)) throw new NotSupportedException("DownloadService." + op);
            DataTable dt = Rows(table, branchNo, isGetAll ? null : "modify_date > @p1", minDate);
            string file = Zip(op.Replace("GetZip", "").Replace("GetSys", ""), branchNo, posId, Stamp(), new List<DataTable> { dt });
            return Md5(file) + Path.GetFileName(file);
        }

        /// <summary>
        /// The next chunk after oldTS, up to targetTS: a zip named {table}_{branch}_{pos}_{last time stamp}_{stamp}.zip
        /// (the client reads the time stamp as the 4th '_' part; NoRows when nothing is left).
        /// The previous chunk's zip (deleteZipFileName) is removed.
        /// </summary>
        public string Chunk(string op, string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName)
        {
            string table;
            if (!ChunkSets.TryGetValue(op, out table)) throw new NotSupportedException("DownloadService." + op);
            string old = Path.Combine(ZipDir, Path.GetFileName(deleteZipFileName ?? string.Empty));
            if (deleteZipFileName != string.Empty && File.Exists(old)) File.Delete(old);
            DataTable dt = Rows(table, branchNo, "time_stamp > @p1 and time_stamp <= @p2 order by time_stamp", ParseTs(oldTS), ParseTs(targetTS));
            while (dt.Rows.Count > ChunkRows) dt.Rows.RemoveAt(dt.Rows.Count - 1);
            string last = dt.Rows.Count == 0 ? NoRows : Hex(Ts(dt.Rows[dt.Rows.Count - 1]["time_stamp"]));
            return Path.GetFileName(Zip(table.Replace("_", ""), branchNo, posId, last + "_" + Stamp(), new List<DataTable> { dt }));
        }

        private static string TsTable(string table)
        {
            if (ByTsSets.Values.Any(t => t[0] == table) || ChunkSets.ContainsValue(table)) return table;
            throw new ArgumentException("unknown table " + table);
        }

        /// <summary>Tables kept per branch (branch_no in their key): a POS takes its own branch's rows. Other tables
        /// that carry a branch_no (settings, operators, members) are the same for every branch.</summary>
        private static readonly string[] BranchTables = { "t_sys_pos_status", "t_bd_branch_info", "t_pc_branch_price", "t_sys_branch_cashierstyle", "t_sys_branch_formatsupport" };

        /// <summary>Rows of a table; a per-branch table gives the POS's branch only.</summary>
        private DataTable Rows(string table, string branchNo, string where, params object[] values)
        {
            bool byBranch = BranchTables.Contains(table);
            string sql = "select * from " + table + " where " + (byBranch ? "branch_no = @p0" : "@p0 = @p0")
                       + (where == null ? string.Empty : " and " + where);
            return Query(table, sql, new object[] { branchNo }.Concat(values ?? new object[] { null }).ToArray());
        }

        public DataTable Query(string name, string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(_cs))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                DataTable dt = new DataTable(name);
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>One SQLite file {name}.db holding the tables, zipped with the password as {name}.zip.</summary>
        private string Zip(string kind, string branchNo, string posId, string suffix, List<DataTable> tables)
        {
            string name = kind + "_" + branchNo + "_" + posId + "_" + suffix;
            string db = Path.Combine(ZipDir, name + ".db"), zip = Path.Combine(ZipDir, name + ".zip");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    foreach (DataTable dt in tables)
                    {
                        List<DataColumn> cols = dt.Columns.Cast<DataColumn>().ToList();
                        Execute(conn, "create table [" + dt.TableName + "] (" + string.Join(", ", cols.Select(c => "[" + c.ColumnName + "] " + Affinity(c.DataType))) + ")");
                        string insert = "insert into [" + dt.TableName + "] values (" + string.Join(", ", cols.Select((c, i) => "@c" + i)) + ")";
                        foreach (DataRow row in dt.Rows)
                        {
                            Execute(conn, insert, cols.Select(c => Value(row[c])).ToArray());
                        }
                    }
                    tran.Commit();
                }
            }
            using (ZipFile z = new ZipFile())
            {
                z.Password = ZipPassword;
                z.AddFile(db, string.Empty);
                z.Save(zip);
            }
            File.Delete(db);
            return zip;
        }

        private static void Execute(SQLiteConnection conn, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@c" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        private static string Affinity(Type t)
        {
            if (t == typeof(long) || t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(bool) || t == typeof(byte[])) return "INTEGER";
            if (t == typeof(decimal) || t == typeof(double) || t == typeof(float)) return "NUMERIC";
            return "TEXT";
        }

        private static object Value(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff");
            if (v is decimal) return Convert.ToDouble(v);
            if (v is byte[]) return Ts(v);
            return v;
        }

        /// <summary>A rowversion (time_stamp, the tables' one binary column: 8 bytes, high byte first) as the number the client keeps.</summary>
        private static long Ts(object v) { return ((byte[])v).Aggregate(0L, (n, b) => (n << 8) | b); }

        private static string Md5(string file)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "");
            }
        }

        private static string Stamp() { return DateTime.Now.ToString("yyyyMMddHHmmssfff"); }

        private static string Hex(long ts) { return "0x" + ts.ToString("X16"); }

        private static long ParseTs(string ts)
        {
            return string.IsNullOrEmpty(ts) || !ts.StartsWith("0x") ? 0 : Convert.ToInt64(ts.Substring(2), 16);
        }
    }
}
