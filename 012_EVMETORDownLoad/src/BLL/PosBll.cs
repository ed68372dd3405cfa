using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using eShop5POS.Download;
using EVMETOR.DownLoad.Sys;

namespace eShop5POS.BLL
{
    /// <summary>
    /// 本地资料库 item.db（程序目录）的导入层。每个下载包是一个 SQLite 库，表名、列名与 item.db 相同，
    /// 另带 time_stamp（或 modify_date）列，导入后记为该表的下载断点（t_sys_breakpoint）。
    /// </summary>
    public class PosBll : IPosBll
    {
        private SQLiteConnection _conn;

        private string DbFile
        {
            get { return Path.Combine(Application.StartupPath, "item.db"); }
        }

        private SQLiteConnection Conn
        {
            get
            {
                if (_conn == null || _conn.State != ConnectionState.Open)
                {
                    dbOpen();
                }
                return _conn;
            }
        }

        #region 数据库
        public bool dbOpen()
        {
            dbClose();
            _conn = new SQLiteConnection("Data Source=" + DbFile);
            _conn.Open();
            Execute(_conn, Schema());
            return true;
        }

        public void dbClose()
        {
            if (_conn != null)
            {
                _conn.Dispose();
                _conn = null;
            }
        }

        /// <summary>
        /// 表结构与 item.sql 不符时重建该表；有重建返回 false（调用方随后全量下载）
        /// </summary>
        public bool CheckDB()
        {
            bool ok = true;
            using (SQLiteConnection model = new SQLiteConnection("Data Source=:memory:"))
            {
                model.Open();
                Execute(model, Schema());
                foreach (string table in Tables(model, "main"))
                {
                    if (!Columns(model, "main", table).SequenceEqual(Columns(Conn, "main", table)))
                    {
                        Execute(Conn, "DROP TABLE IF EXISTS [" + table + "]");
                        ok = false;
                    }
                }
            }
            if (!ok)
            {
                Execute(Conn, Schema());
            }
            return ok;
        }

        private static string Schema()
        {
            using (Stream s = typeof(PosBll).Assembly.GetManifestResourceStream("item.sql"))
            using (StreamReader reader = new StreamReader(s))
            {
                return reader.ReadToEnd();
            }
        }
        #endregion

        #region 断点
        public Dictionary<string, long> GetBreakPoint(string branchNo, string posId)
        {
            Dictionary<string, long> dic = new Dictionary<string, long>();
            foreach (DataRow row in Query("select table_name, max_ts from t_sys_breakpoint where branch_no=@b and pos_id=@p and max_ts is not null", branchNo, posId).Rows)
            {
                dic[row[0].ToString()] = Convert.ToInt64(row[1]);
            }
            return dic;
        }

        public Dictionary<string, string> GetBreakPoint_New()
        {
            return GetBreakPoint(RetailGlobal.BranchNo, RetailGlobal.PosId).ToDictionary(r => r.Key, r => "0x" + r.Value.ToString("X16"));
        }

        public DateTime GetDateBreakPoint(string branchNo, string posId, string tableName)
        {
            DataTable dt = Query("select max_date from t_sys_breakpoint where branch_no=@b and pos_id=@p and table_name=@t", branchNo, posId, tableName);
            DateTime date;
            return dt.Rows.Count > 0 && DateTime.TryParse(dt.Rows[0][0].ToString(), out date) ? date : new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// 删除该表分批下载留下的数据包（{表名去下划线}_{机构}_{POS}_{时间戳}_….zip/.db）
        /// </summary>
        public void ClearZipFile(string zipPath, string branchNo, string posId, string tableName)
        {
            if (!Directory.Exists(zipPath))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(zipPath, tableName.Replace("_", "") + "_" + branchNo + "_" + posId + "_*"))
            {
                File.Delete(file);
            }
        }

        private void SaveBreakPoint(SQLiteConnection conn, string table, bool isGetAll, string maxTs)
        {
            List<string> cols = Columns(conn, "z", table);
            long? ts = cols.Contains("time_stamp") ? Scalar<long?>(conn, "select max(time_stamp) from z.[" + table + "]") : null;
            long given;
            if (maxTs != null && maxTs.StartsWith("0x") && long.TryParse(maxTs.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out given) && given > (ts ?? 0))
            {
                ts = given;
            }
            string date = cols.Contains("modify_date") ? Scalar<string>(conn, "select max(modify_date) from z.[" + table + "]") : null;
            if (ts == null && date == null)
            {
                return;
            }
            Execute(conn, "insert or ignore into t_sys_breakpoint (table_name, branch_no, pos_id) values (@t, @b, @p)", table, RetailGlobal.BranchNo, RetailGlobal.PosId);
            Execute(conn, "update t_sys_breakpoint set max_ts = case when @all = 1 or max_ts is null or @ts > max_ts then ifnull(@ts, max_ts) else max_ts end, "
                        + "max_date = case when @all = 1 or max_date is null or @d > max_date then ifnull(@d, max_date) else max_date end "
                        + "where table_name=@t and branch_no=@b and pos_id=@p",
                    isGetAll ? 1 : 0, ts, date, table, RetailGlobal.BranchNo, RetailGlobal.PosId);
        }
        #endregion

        #region 系统参数
        public string GetSysParm(string sysVarId)
        {
            return GetSystemVarValue(sysVarId, string.Empty);
        }

        public string GetSystemVarValue(string sysVarId)
        {
            return GetSystemVarValue(sysVarId, string.Empty);
        }

        public string GetSystemVarValue(string sysVarId, string def)
        {
            string value = Scalar<string>(Conn, "select sys_var_value from t_sys_system where sys_var_id=@id", sysVarId);
            return value == null ? def : value.Trim();
        }

        /// <summary>
        /// 本门店支持的业态写入系统参数 branch_formatsupport（逗号分隔）
        /// </summary>
        public void SetBranchFormatSupport()
        {
            string formats = string.Join(",", Query("select format_id from t_sys_branch_formatsupport where branch_no=@b and support_flag='1' order by format_id", RetailGlobal.BranchNo)
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Execute(Conn, "insert or replace into t_sys_system (sys_var_id, sys_var_value) values ('branch_formatsupport', @v)", formats);
        }
        #endregion

        #region 清空
        public void CleanOperGrant() { Clean("t_sys_oper_data_grant"); }
        public void CleanItemInfo() { Clean("t_bd_item_info"); }
        public void CleanVipInfo() { Clean("t_rm_vip_info"); }
        public void CleanVipPlusInfo() { Clean("t_rm_vip_plusinfo"); }
        public void CleanVipPlusPrice() { Clean("t_rm_vip_plus_iteminfo"); }

        private void Clean(string table)
        {
            Execute(Conn, "delete from [" + table + "]");
            Execute(Conn, "delete from t_sys_breakpoint where table_name=@t", table);
        }
        #endregion

        #region 导入
        public void ImportSysParm(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_sys_system"); }
        public void ImportPosInfo(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_sys_pos_status"); }
        public void ImportCashierInfo(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_sys_operator"); }
        public void ImportOper_Data_Grant(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_sys_oper_data_grant"); }
        public void ImportBranchInfo(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_branch_info"); }
        public void ImportBaseCode(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_base_code"); }
        public void ImportPaymentInfo(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_payment_info"); }
        public void ImportItemCls(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_item_cls"); }
        public void ImportItemInfo(string dbFile, bool isGetAll, string maxTs) { Import(dbFile, isGetAll, maxTs, null, "t_bd_item_info"); }
        public void ImportItemInfo_New(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_item_info"); }
        public void ImportBranchItemInfo(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_pc_branch_price"); }
        public void ImportItemBarcode(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_item_barcode"); }
        /// <summary>
        /// 方案明细和例外商品随方案整份替换
        /// </summary>
        public void ImportPromotionRule(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, null, "plan_no", "t_rm_plan_master", "t_rm_plan_rule", "t_rm_plan_detail", "t_rm_plan_exceptgoods"); }
        public void ImportItemElement(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_item_element"); }
        public void ImportItemKitchenPrint(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_item_print_setup"); }
        public void ImportItemComb(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_bd_item_combsplit"); }
        public void ImportVipTypeInfo(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_rm_vip_type"); }
        public void ImportVipBirthdayPlanInfo(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_vip_birthday_plan_master"); }
        public void ImportVipSpecPrice(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_rm_vip_speprice_master"); }
        public void ImportVipInfo(string dbFile, bool isGetAll, string maxTs) { Import(dbFile, isGetAll, maxTs, null, "t_rm_vip_info"); }
        public void ImportVipInfo_New(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_rm_vip_info"); }
        public void ImportVipPlusInfo(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_rm_vip_plusinfo"); }
        public void ImportVipPlusPrice(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_rm_vip_plus_iteminfo"); }
        public void ImportSysBranchCashierStyle(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_sys_branch_cashierstyle"); }
        public void ImportSysBranchFormatSupport(string dbFile, bool isGetAll) { Import(dbFile, isGetAll, "t_sys_branch_formatsupport"); }

        /// <summary>
        /// 废止数据：按 (table_name, key_name, key_value) 删除本地行
        /// </summary>
        public void ImportCM_Data_New(string dbFile, bool isGetAll)
        {
            Attach(dbFile, "t_sys_cm_data_new", conn =>
            {
                List<string> tables = Tables(conn, "main");
                foreach (DataRow row in Query(conn, "select table_name, key_name, key_value from z.t_sys_cm_data_new order by time_stamp").Rows)
                {
                    string table = row[0].ToString(), key = row[1].ToString();
                    if (tables.Contains(table) && Columns(conn, "main", table).Contains(key))
                    {
                        Execute(conn, "delete from [" + table + "] where [" + key + "]=@v", row[2].ToString());
                    }
                }
                SaveBreakPoint(conn, "t_sys_cm_data_new", isGetAll, null);
            });
        }

        /// <summary>
        /// 淘汰商品处理：商品档案里已没有的商品，其条码、机构价格、组合与混售一并删除
        /// </summary>
        public void ImportItemScrap()
        {
            Execute(Conn, "delete from t_bd_item_barcode where item_no not in (select item_no from t_bd_item_info);"
                        + "delete from t_pc_branch_price where item_no not in (select item_no from t_bd_item_info);"
                        + "delete from t_bd_item_combsplit where comb_item_no not in (select item_no from t_bd_item_info);"
                        + "delete from t_bd_item_element where item_no not in (select item_no from t_bd_item_info);");
        }

        private void Import(string dbFile, bool isGetAll, string table)
        {
            Import(dbFile, isGetAll, null, null, table);
        }

        /// <summary>
        /// 把下载库中的表并入 item.db：全量先清空；增量按主键覆盖，keyColumn 不为空时先删掉下载库里出现的
        /// 这些键的旧行（整份替换明细）。第一张表必须在下载库中。
        /// </summary>
        private void Import(string dbFile, bool isGetAll, string maxTs, string keyColumn, params string[] tables)
        {
            Attach(dbFile, tables[0], conn =>
            {
                List<string> zTables = Tables(conn, "z");
                foreach (string table in tables.Where(zTables.Contains))
                {
                    if (isGetAll)
                    {
                        Execute(conn, "delete from main.[" + table + "]");
                    }
                    else if (keyColumn != null && Columns(conn, "main", table).Contains(keyColumn, StringComparer.OrdinalIgnoreCase))
                    {
                        Execute(conn, "delete from main.[" + table + "] where [" + keyColumn + "] in (select [" + keyColumn + "] from z.[" + tables[0] + "])");
                    }
                    // SQLite 的列名不分大小写：下载库的 plan_no 即 item.db 的 Plan_no
                    string cols = string.Join(",", Columns(conn, "main", table).Intersect(Columns(conn, "z", table), StringComparer.OrdinalIgnoreCase).Select(c => "[" + c + "]"));
                    Execute(conn, "insert or replace into main.[" + table + "] (" + cols + ") select " + cols + " from z.[" + table + "]");
                    SaveBreakPoint(conn, table, isGetAll, table == tables[0] ? maxTs : null);
                }
            });
        }

        private void Attach(string dbFile, string firstTable, Action<SQLiteConnection> action)
        {
            if (!File.Exists(dbFile))
            {
                throw new FileNotFoundException("下载数据文件不存在：" + dbFile, dbFile);
            }
            SQLiteConnection conn = Conn;
            // 路径中的 '\\' 在非 Windows 上换成目录分隔符，SQLite 直接打开该文件
            Execute(conn, "attach database @f as z", dbFile.Replace('\\', Path.DirectorySeparatorChar));
            try
            {
                if (!Tables(conn, "z").Contains(firstTable))
                {
                    throw new InvalidDataException("下载数据文件 " + Path.GetFileName(dbFile) + " 中没有表 " + firstTable);
                }
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    action(conn);
                    tran.Commit();
                }
            }
            finally
            {
                Execute(conn, "detach database z");
            }
        }
        #endregion

        #region SQLite
        private static List<string> Tables(SQLiteConnection conn, string schema)
        {
            return Query(conn, "select name from " + schema + ".sqlite_master where type='table'").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
        }

        private static List<string> Columns(SQLiteConnection conn, string schema, string table)
        {
            return Query(conn, "pragma " + schema + ".table_info([" + table + "])").Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToList();
        }

        private DataTable Query(string sql, params object[] values)
        {
            return Query(Conn, sql, values);
        }

        private static SQLiteCommand Command(SQLiteConnection conn, string sql, object[] values)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            // 参数按出现顺序取值：@b @p @t @all @ts @d …（同名参数只占一个位置）
            List<string> names = new List<string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sql, "@\\w+"))
            {
                if (!names.Contains(m.Value)) names.Add(m.Value);
            }
            for (int i = 0; i < values.Length && i < names.Count; i++)
            {
                cmd.Parameters.AddWithValue(names[i], values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private static DataTable Query(SQLiteConnection conn, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = Command(conn, sql, values))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        private static T Scalar<T>(SQLiteConnection conn, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = Command(conn, sql, values))
            {
                object obj = cmd.ExecuteScalar();
                if (obj == null || obj == DBNull.Value) return default(T);
                Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                return (T)Convert.ChangeType(obj, type);
            }
        }

        private static void Execute(SQLiteConnection conn, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = Command(conn, sql, values))
            {
                cmd.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
