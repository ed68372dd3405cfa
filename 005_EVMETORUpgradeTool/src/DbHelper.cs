/*
 * SQL Server helpers for an upgrade tool: they read parts of a connection string, test a
 * connection, back up a database, and run single statements or whole script files through ADO.NET,
 * SQL-DMO or SMO. The two ADO.NET script runners read the file in the machine's default code page
 * and split it into batches on lines that read go. One of them opens and commits its own
 * transaction. The other works inside a transaction the caller gets from BeginTransaction and must
 * finish itself. The SMO runner shares one cached Server object through a public static field.
 * Most methods rethrow failures as a plain Exception carrying only the original message, so
 * callers see neither the original type nor its stack.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.SqlServer.Management.Smo;

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// 数据库访问帮助类
    /// </summary>
    public class DbHelper
    {
        #region 常量
        //数据库备份语句
        private const String Backup_DDL = @"BACKUP DATABASE [{0}] TO DISK ='{1}'";

        //备份文件名称
        private const String BackupFile = @"{0}.bak";
        #endregion

        /// <summary>
        /// SQL Server实例
        /// </summary>
        public static Microsoft.SqlServer.Management.Smo.Server sQLServer2008 = null;

        /// <summary>
        /// 数据库提供者工厂
        /// </summary>
        public static DbProviderFactory DbFactory { get { return SqlClientFactory.Instance; } }

        /// <summary>
        /// 测试连接
        /// </summary>
        /// <param name="connectString"></param>
        /// <returns></returns>
        public static bool TestConnect(String connectString)
        {
            // Returns true only when Open leaves the connection in the Open state; a failed
            // connect surfaces as the exception from Open, not as false, so callers must catch as
            // well as test the result.
            try
            {
                SqlConnection conn = new SqlConnection(connectString);
                conn.Open();
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns>数据库备份文件路径</returns>
        public static String BackupDatabase(string connectionString)
        {
            try
            {
                string databaseName = GetDatabaseName(connectionString);
                // Builds "<db>_<year><month><day><hour><minute><second>.bak" with no zero padding;
                // for example month 3, day 4 and time 9:05:07 append 3, 4, 9, 5, 7 as "34957"
                // after the year.
                string backupFile = String.Format(BackupFile, String.Format("{0}_{1}{2}{3}{4}{5}{6}", databaseName, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));
                // Closing brackets in the name are doubled so it stays valid inside [..], and
                // quotes in the file name are doubled inside the '..' literal. The path has no
                // directory, and the BACKUP statement runs on the server, so the server resolves
                // where the file goes, not this process.
                string sql = string.Format(Backup_DDL, databaseName.Replace("]", "]]"), backupFile.Replace("'", "''"));
                ExecuteNoQuery(DbFactory, connectionString, sql);
                // Only the bare file name is returned, not the full location of the backup on the
                // server.
                return backupFile;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static string GetDatabaseName(string connectionString)
        {
            // Each of these four getters parses the connection string afresh;
            // SqlConnectionStringBuilder throws on a malformed string.
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(connectionString);
            return conn.InitialCatalog;
        }

        public static string GetServerName(string connectionString)
        {
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(connectionString);
            return conn.DataSource;
        }

        public static string GetUserID(string connectionString)
        {
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(connectionString);
            return conn.UserID;
        }

        public static string GetPwd(string connectionString)
        {
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(connectionString);
            return conn.Password;
        }

        /// <summary>
        /// 执行无需要返回值的语句
        /// </summary>
        /// <param name="dbProviderFactory"></param>
        /// <param name="connectionString"></param>
        /// <param name="sql"></param>
        public static void ExecuteNoQuery(DbProviderFactory dbProviderFactory, string connectionString, string sql)
        {
            DbConnection conn;
            DbCommand cmd;
            // BuildCommand only wires the objects together; nothing is opened until the lines
            // below do it.
            BuildCommand(dbProviderFactory, connectionString, sql, out conn, out cmd);
            // Disposing the connection closes it even when the statement throws.
            using (conn)
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// bulid command
        /// </summary>
        /// <param name="dbProviderFactory"></param>
        /// <param name="connectionString"></param>
        /// <param name="sql"></param>
        /// <param name="connection"></param>
        /// <param name="command"></param>
        public static void BuildCommand(DbProviderFactory dbProviderFactory, string connectionString, string sql, out DbConnection connection, out DbCommand command)
        {
            // Both objects come from the same factory, so the command type matches the connection;
            // the connection is returned unopened and the caller owns it.
            connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            command = dbProviderFactory.CreateCommand();
            command.Connection = connection;
            command.CommandText = sql;
        }

        /// <summary>
        /// 执行SQL语句，返回首行首列的值
        /// </summary>
        /// <param name="dbProviderFactory"></param>
        /// <param name="connectionString"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static object ExecuteScalar(DbProviderFactory dbProviderFactory, string connectionString, string sql)
        {
            DbConnection conn;
            DbCommand cmd;
            BuildCommand(dbProviderFactory, connectionString, sql, out conn, out cmd);
            using (conn)
            {
                conn.Open();
                // The scalar is read before the using block disposes the connection; ExecuteScalar
                // gives null when there are no rows and DBNull.Value when the first cell is SQL
                // NULL.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="connStr"></param>
        /// <param name="DatabaseName"></param>
        /// <param name="Sql"></param>
        public static void ExecuteSql(string connStr, string DatabaseName, string Sql)
        {
            using (SqlConnection conn = new SqlConnection(connStr))
            using (SqlCommand cmd = new SqlCommand(Sql, conn))
            {
                conn.Open();
                // ChangeDatabase overrides whatever Initial Catalog connStr names, so the
                // statement runs in DatabaseName.
                conn.ChangeDatabase(DatabaseName);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="connStr"></param>
        /// <param name="sqlFilePath"></param>
        public static void ExecuteSqlFile(string connStr, string sqlFilePath)
        {
            SqlConnection conn = null;
            SqlTransaction trans = null;
            try
            {
                conn = new SqlConnection(connStr);
                conn.Open();
                // Every batch in the file runs in this one transaction, which is committed only
                // after the last batch succeeds.
                trans = conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Transaction = trans;
                // Encoding.Default is the machine's default code page, so the script must be saved
                // in that encoding or its non-ASCII text is misread.
                StreamReader sr = new StreamReader(sqlFilePath, Encoding.Default);
                StringBuilder str = new StringBuilder("");
                string strLine;
                while ((strLine = sr.ReadLine()) != null)
                {
                    // A line counts as a separator only when its whole trimmed, lower-cased text
                    // is go, so a line such as "GO 2" stays inside the batch. For example, the
                    // lines A, GO, B give the batch "A\n" here and "B\n" after the loop.
                    if (strLine.Trim().ToLower().Equals("go"))
                    {
                        if (!string.IsNullOrEmpty(str.ToString().Trim()))
                        {
                            cmd.CommandText = str.ToString();
                            cmd.ExecuteNonQuery();
                        }
                        // Clearing after every separator stops a batch from carrying text from
                        // earlier ones.
                        str.Remove(0, str.Length);
                    }
                    else
                    {
                        str.Append(strLine + "\n");
                    }
                }
                // Text after the last separator, or a whole file with no go line, runs as the
                // final batch.
                if (str.Length > 0)
                {
                    cmd.CommandText = str.ToString();
                    cmd.ExecuteNonQuery();
                }
                sr.Close();
                // Commit is reached only when every batch has run; any failure goes to the catch,
                // which rolls back first.
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                // The rollback happens before the rethrow, and the finally block closes the
                // connection on every path.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="sqlFilePath"></param>
        public static void ExecuteSqlFile(SqlTransaction trans, string sqlFilePath, int cmdTimeOut = 180)
        {
            string strSQL = "";
            try
            {
                // The command joins the caller's transaction and its connection, which must
                // already be open. This overload never commits, rolls back or closes anything; the
                // owner of the transaction from BeginTransaction does that.
                SqlConnection conn = trans.Connection;

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Transaction = trans;
                // CommandTimeout is in seconds, so the default gives each batch three minutes.
                cmd.CommandTimeout = cmdTimeOut;

                using (StreamReader sr = new StreamReader(sqlFilePath, Encoding.Default))
                {
                    List<string> cmdLine = new List<string>();
                    string strLine;

                    while ((strLine = sr.ReadLine()) != null)
                    {
                        if (strLine.Trim().ToLower().Equals("go"))
                        {
                            if (cmdLine.Count > 0)
                            {
                                // Lines are rejoined with \n, and strSQL keeps the last batch
                                // built so the catch can quote it.
                                strSQL = string.Join("\n", cmdLine.ToArray());

                                cmd.CommandText = strSQL;
                                cmd.ExecuteNonQuery();
                                cmdLine.Clear();
                            }
                        }
                        else
                        {
                            // Blank lines are dropped, so a stretch of only blank lines between
                            // separators sends nothing.
                            if (string.IsNullOrEmpty(strLine.Trim())) continue;
                            cmdLine.Add(strLine);
                        }
                    }
                    if (cmdLine.Count > 0)
                    {
                        strSQL = string.Join("\n", cmdLine.ToArray());
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                        cmdLine.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // The quoted SQL is cut to 200 characters; for example a 500-character batch shows
                // its first 200 characters followed by " ...".
                string ss = strSQL.Length > 200 ? strSQL.Substring(0, 200) + " ..." : strSQL;
                throw new Exception(string.Format("数据库升级异常！\n脚本文件:{0} \nSQL语句:{1} \n错误信息:{2}", sqlFilePath, ss, ex.Message));
            }
        }

        public static SqlTransaction BeginTransaction(String connStr)
        {
            // The open connection is reached later only through the returned transaction's
            // Connection property; the caller must commit or roll back and then close it.
            SqlConnection conn = new SqlConnection(connStr);
            conn.Open();
            return conn.BeginTransaction();
        }

        /// <summary>
        /// 执行SQL语句 使用SQLDMO用于支持2000的数据库脚本执行
        /// </summary>
        /// <param name="servername"></param>
        /// <param name="dbname"></param>
        /// <param name="uid"></param>
        /// <param name="pwd"></param>
        /// <param name="sqlFilePath"></param>
        public static void ExecuteSqlFile(string servername, string dbname, string uid, string pwd, string sqlFilePath)
        {
            SQLDMO.SQLServer2 sqlServer = null;
            StreamReader sr = null;
            try
            {
                sqlServer = new SQLDMO.SQLServer2Class();
                sqlServer.Connect(servername, uid, pwd);
                SQLDMO.Databases _dbs = sqlServer.Databases;
                SQLDMO.Database _db = new SQLDMO.DatabaseClass();
                _db = (SQLDMO.Database)_dbs.Item(dbname, uid);
                sr = new StreamReader(sqlFilePath, Encoding.Default);
                // The whole file goes to the server in one ExecuteImmediate call, without the go
                // splitting the ADO.NET overloads do and without a transaction of its own here.
                string sql = sr.ReadToEnd();
                _db.ExecuteImmediate(sql, SQLDMO.SQLDMO_EXEC_TYPE.SQLDMOExec_Default, sql.Length);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
                // Closing the DMO server in finally releases its connection even when execution
                // fails.
                if (sqlServer != null)
                    sqlServer.Close();
            }
        }

        /// <summary>
        /// 执行SQL语句 使用SMO执行数据库脚本
        /// </summary>
        /// <param name="servername"></param>
        /// <param name="dbname"></param>
        /// <param name="uid"></param>
        /// <param name="pwd"></param>
        /// <param name="sqlFilePath"></param>
        public static void ExecuteSql2008File(string servername, string dbname, string uid, string pwd, string sqlFilePath)
        {
            StreamReader sr = null;
            try
            {
                // The server object is cached in a static field. Later calls reuse it only when
                // their servername, uid and pwd match the cached connection.
                if (sQLServer2008 == null
                    || sQLServer2008.ConnectionContext.ServerInstance != servername
                    || sQLServer2008.ConnectionContext.Login != uid
                    || sQLServer2008.ConnectionContext.Password != pwd)
                    sQLServer2008 = new Microsoft.SqlServer.Management.Smo.Server(new Microsoft.SqlServer.Management.Common.ServerConnection(servername, uid, pwd));
                // The cached server lives in a public static field, so every caller in the process
                // shares it.
                Microsoft.SqlServer.Management.Smo.DatabaseCollection databaseCollection = sQLServer2008.Databases;
                Microsoft.SqlServer.Management.Smo.Database database = databaseCollection[dbname];
                sr = new StreamReader(sqlFilePath, Encoding.Default);
                string sql = sr.ReadToEnd();
                // As in the DMO overload, the file text is passed whole to SMO, with no splitting
                // in this code.
                database.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }
    }
}
