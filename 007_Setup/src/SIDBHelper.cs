using System.Data;
using System.Data.SqlClient;
using EVMETOR.UpgradeTool;

namespace Setup
{
    /// <summary>
    /// 安装程序的数据库访问：当前连接由 Server、DataBaseName、UserName、Password 决定；
    /// 脚本文件的执行（ExecuteSqlFile）沿用升级工具的 DbHelper
    /// </summary>
    public class SIDBHelper : DbHelper
    {
        public static string Server { get; set; }
        public static string DataBaseName { get; set; }
        public static string UserName { get; set; }
        public static string Password { get; set; }

        public static string ConnectString
        {
            get { return string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Pooling=false", Server, DataBaseName, UserName, Password); }
        }

        public static bool TestConnect()
        {
            return TestConnect(ConnectString);
        }

        public static void ExecuteSql(string sql)
        {
            ExecuteNoQuery(DbFactory, ConnectString, sql);
        }

        /// <summary>
        /// 首行首列，没有或为NULL时返回null
        /// </summary>
        public static object GetSingle(string sql)
        {
            object obj = ExecuteScalar(DbFactory, ConnectString, sql);
            return obj == System.DBNull.Value ? null : obj;
        }

        public static bool Exists(string sql)
        {
            return GetSingle(sql) != null;
        }

        public static DataTable GetData(string sql)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, ConnectString))
            {
                da.Fill(dt);
            }
            return dt;
        }

        public static SqlTransaction BeginSQLTrans()
        {
            return BeginTransaction(ConnectString);
        }
    }
}
