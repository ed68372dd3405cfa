using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace PubPromotionFunc.DAL
{
    /// <summary>
    /// SQLite 数据库操作类：程序目录下的 &lt;dbName&gt;.db（item.db 由下载程序填充）
    /// </summary>
    public class SqlLiteHelper
    {
        private readonly string _dbName;

        public SqlLiteHelper(string dbName)
        {
            _dbName = dbName;
        }

        private SQLiteConnection Open()
        {
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + System.IO.Path.Combine(Application.StartupPath, _dbName + ".db"));
            conn.Open();
            return conn;
        }

        private static SQLiteCommand Command(SQLiteConnection conn, string sql, SQLiteParameter[] parms)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            if (parms != null) cmd.Parameters.AddRange(parms);
            return cmd;
        }

        public DataTable GetData(string sql, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(Command(conn, sql, parms)))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        public object GetObjectSingle(string sql, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = Open())
            {
                object obj = Command(conn, sql, parms).ExecuteScalar();
                return obj == DBNull.Value ? null : obj;
            }
        }

        public object GetSingle(string sql, params SQLiteParameter[] parms)
        {
            return GetObjectSingle(sql, parms);
        }

        public bool IsExist(string sql, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteDataReader reader = Command(conn, sql, parms).ExecuteReader())
            {
                return reader.Read();
            }
        }

        /// <summary>
        /// 调用方读完后 Close()，连接随读取器关闭
        /// </summary>
        public SQLiteDataReader QueryReader(string sql, params SQLiteParameter[] parms)
        {
            return Command(Open(), sql, parms).ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
