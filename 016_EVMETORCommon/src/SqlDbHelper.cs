using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EVMETOR.Common
{
    /// <summary>
    /// SQL Server 访问帮助类：dbConnect 保存连接串，之后每次操作各开一个连接
    /// </summary>
    public class SqlDbHelper
    {
        private string _connectString;

        /// <summary>
        /// 是否已成功连接过（连接串已保存）
        /// </summary>
        public bool IsConnected
        {
            get { return !string.IsNullOrEmpty(_connectString); }
        }

        /// <summary>
        /// 连接数据库，成功后保存连接串
        /// </summary>
        /// <param name="ServerName">服务器名</param>
        /// <param name="ServerPort">服务器端口，空或1433时不写入连接串</param>
        /// <param name="DbName">数据库名</param>
        /// <param name="DbUser">登录用户名</param>
        /// <param name="DbPass">登录密码</param>
        /// <param name="AppId">应用名</param>
        /// <param name="throwError">连接失败时是否抛出异常，否则返回false</param>
        public bool dbConnect(string ServerName, string ServerPort, string DbName, string DbUser, string DbPass, string AppId, bool throwError)
        {
            try
            {
                string port = (ServerPort ?? "").Trim();
                string connectString = "Data Source=" + (ServerName ?? "").Trim() + (port == "" || port == "1433" ? "" : "," + port)
                    + ";Initial Catalog=" + (DbName ?? "").Trim()
                    + ";User ID=" + (DbUser ?? "").Trim() + ";Password=" + (DbPass ?? "").Trim()
                    + ";Connect Timeout=5;Application Name=" + AppId;
                using (SqlConnection conn = new SqlConnection(connectString))
                {
                    conn.Open();
                }
                _connectString = connectString;
                return true;
            }
            catch (Exception ex)
            {
                FileOper.WriteLog("连接数据库失败：" + ex.Message);
                if (throwError) throw;
                return false;
            }
        }

        /// <summary>
        /// 关闭连接池中的连接（连接串保留）
        /// </summary>
        public void Close()
        {
            if (!string.IsNullOrEmpty(_connectString))
            {
                SqlConnection.ClearPool(new SqlConnection(_connectString));
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的行数
        /// </summary>
        public int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            using (SqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回DataTable
        /// </summary>
        public DataTable GetData(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            using (SqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                DataTable dt = new DataTable();
                connection.Open();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列；无数据或为空时返回null
        /// </summary>
        public object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            using (SqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                connection.Open();
                object obj = cmd.ExecuteScalar();
                return obj == null || obj == DBNull.Value ? null : obj;
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句
        /// </summary>
        public int ExecuteSqlTran(List<string> SQLStringList)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                connection.Open();
                SqlTransaction trans = connection.BeginTransaction();
                try
                {
                    int count = 0;
                    foreach (string sql in SQLStringList)
                    {
                        using (SqlCommand cmd = PrepareCommand(connection, sql, null))
                        {
                            cmd.Transaction = trans;
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    return count;
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 在事务中执行存储过程
        /// </summary>
        public bool RunProcedureWithTrans(string strProcedure, IDataParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            using (SqlCommand cmd = new SqlCommand(strProcedure, connection))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    foreach (IDataParameter parameter in parameters) cmd.Parameters.Add(parameter);
                }
                connection.Open();
                cmd.Transaction = connection.BeginTransaction();
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    return true;
                }
                catch
                {
                    cmd.Transaction.Rollback();
                    throw;
                }
            }
        }

        private static SqlCommand PrepareCommand(SqlConnection connection, string SQLString, SqlParameter[] cmdParms)
        {
            SqlCommand cmd = new SqlCommand(SQLString, connection);
            cmd.CommandTimeout = 120;
            if (cmdParms != null)
            {
                cmd.Parameters.AddRange(cmdParms);
            }
            return cmd;
        }
    }
}
