/*
 * Wraps ADO.NET calls against one SQL Server connection string that the constructor builds. Each
 * database call opens its own SqlConnection inside a using block, so no connection or transaction
 * outlives a call. The methods split into DataTable and DataSet reads, scalar reads, single
 * non-query commands, and transactional runs that either take one statement or a list of
 * SqlTranParm. The transactional ones commit only after every statement has succeeded, and on any
 * exception they roll back and rethrow. Null parameter values are handled differently per method:
 * some drop the parameter, some turn it into DBNull.Value, and others add it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;


namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class DALService : IDAL
    {
        #region 数据库连接
        /// <summary>
        /// The field is public and settable, so changing it after construction redirects every
        /// later call. The constructor is the only place here that fills it.
        /// </summary>
        public string connString = null;
        public DALService(string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            // Each part is trimmed, so a null argument throws NullReferenceException here. The
            // connect timeout is 5 seconds, and the host name and MMSSENDER are sent as the
            // workstation and application names.
            connString = "Data Source=" + ServerName.Trim() + ";Initial Catalog=" + DataBase.Trim() +
            ";User ID=" + DbLogin.Trim() + ";Password=" + DbPassword.Trim() + ";Connect Timeout=5;Workstation ID= " + System.Net.Dns.GetHostName().Trim() + ";Application Name=MMSSENDER";
        }
        #endregion
        #region 查询
        /// <summary>
        /// 查询，返回DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable Query(string sql)
        {
            // Fill leaves an already open connection open, and the using block closes it when the
            // block ends.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString))
            {
                SqlCommand command = new SqlCommand(sql, conn);
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                conn.Open();
                adapter.Fill(dt);
            }
            return dt;
        }
        #endregion

        public DataTable Query(string sql, List<SqlTranParm> sqls)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString))
            {
                SqlCommand command = new SqlCommand(sql, conn);
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                conn.Open();
                adapter.Fill(dt);
            }
            return dt;
        }

        public bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            // The scalar is treated as a count. Null or DBNull counts as 0, and anything else goes
            // through int.Parse on its text. So 3 gives true, 0 gives false, and a value such as
            // 1.5 or abc throws FormatException.
            object obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            if (object.Equals(obj, null) || object.Equals(obj, System.DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #region 获取第一行第一列
        /// <summary>
        /// 获取第一行第一列
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="cmdParams"></param>
        /// <returns></returns>
        public object GetSingle(string sql, params SqlParameter[] cmdParams)
        {
            object Getobj = null;
            using (SqlConnection conn = new SqlConnection(connString))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    // cmdParams must not be null. Calling with no parameter arguments gives an
                    // empty array, so nothing is added.
                    foreach (SqlParameter parm in cmdParams)
                    {
                        cmd.Parameters.Add(parm);
                    }
                    conn.Open();
                    // ExecuteScalar returns the first column of the first row, or null when there
                    // are no rows.
                    Getobj = cmd.ExecuteScalar();
                }
                catch (SqlException ex)
                {
                    throw ex;
                }
            }
            return Getobj;
        }
        #endregion
        #region 执行事务
        /// <summary>
        /// 执行事务
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="cmdParams"></param>
        /// <returns></returns>
        public bool ExecuteSqlTran(string sql, params SqlParameter[] cmdParams)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                // The single command runs in its own transaction. The method returns true after
                // commit; otherwise it rolls back and rethrows, so it never returns false.
                SqlTransaction trans = conn.BeginTransaction();
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Connection = conn;
                    cmd.Transaction = trans;
                    // Unlike GetSingle, a null array is accepted here.
                    if (cmdParams != null)
                    {
                        foreach (SqlParameter parm in cmdParams)
                        {
                            cmd.Parameters.Add(parm);
                        }
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();
                        trans.Commit();
                    }
                    catch (SqlException ex)
                    {
                        trans.Rollback();
                        throw ex;
                    }
                    catch (Exception ex1)
                    {
                        trans.Rollback();
                        throw ex1;
                    }
                }
                return true;
            }
        }
        #endregion

        #region 获取首行首列
        /// <summary>
        /// 获取首行首列
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public object GetScalar(string sql, CommandType commandType, params SqlParameter[] param)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                SqlCommand cmd = GetCommand(sql, commandType, param);
                cmd.Connection = conn;
                conn.Open();
                object obj = cmd.ExecuteScalar();

                // Clearing detaches the caller's SqlParameter objects, because a parameter already
                // held by one command's collection cannot be added to another.
                cmd.Parameters.Clear();
                conn.Close();
                cmd.Dispose();
                cmd = null;
                return obj;
            }
        }
        #endregion
        #region 获取Command对象
        /// <summary>
        /// 获取Command对象
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public SqlCommand GetCommand(string sql, CommandType commandType, params SqlParameter[] param)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = sql;
            command.CommandType = commandType;
            // A null or empty array leaves the command without parameters. The command also has no
            // connection until the caller assigns one.
            if (param != null && param.Length > 0)
                command.Parameters.AddRange(param);

            return command;
        }
        #endregion

        #region 执行数据库命令
        public int ExecuteSqlTranReturn(List<SqlTranParm> sqls)
        {
            // rows stays -1 when the list is empty or every item is skipped.
            int rows = -1;

            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // All items share this one command and transaction, so either every statement
                // commits together or none of them does.
                cmd.Transaction = conn.BeginTransaction();

                try
                {
                    foreach (SqlTranParm item in sqls)
                    {
                        string strsql = item.strSql;
                        // Items whose SQL trims to zero or one character are skipped. A null
                        // strSql throws, lands in the general catch and rolls back the whole
                        // batch.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            if (item.Parm != null)
                            {
                                foreach (SqlParameter q in item.Parm)
                                {
                                    // Parameters with a null Value are left out, so a statement
                                    // that still references one fails and rolls back everything.
                                    if (q.Value != null)
                                        cmd.Parameters.Add(q);
                                }
                            }

                            // Only the last executed statement's scalar is kept. An INSERT with no
                            // result set makes ExecuteScalar return null, which Convert.ToInt32
                            // turns into 0. A DBNull result throws InvalidCastException instead.
                            rows = Convert.ToInt32( cmd.ExecuteScalar());
                          

                            // Clearing before the next item frees these parameter objects and
                            // keeps one statement's parameter names from colliding with the next.
                            cmd.Parameters.Clear();
                        }
                    }
                   

                    cmd.Transaction.Commit();
                }
                catch (SqlException ex)
                {
                    rows = -1;
                    cmd.Transaction.Rollback();
                    throw ex;
                }
                catch (Exception ex1)
                {
                    cmd.Transaction.Rollback();
                    throw ex1;
                }
            }
            return rows;
        }
        public int ExecuteSqlTran(List<SqlTranParm> sqls, int type)
        {
            // Batching works as in ExecuteSqlTranReturn, but each statement runs as a non-query.
            // rows ends as the affected count of the last one: three UPDATEs touching 2, 5 and 1
            // rows return 1.
            int rows = -1;

            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = conn.BeginTransaction();

                try
                {
                    foreach (SqlTranParm item in sqls)
                    {
                        string strsql = item.strSql;
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            if (item.Parm != null)
                            {
                                foreach (SqlParameter q in item.Parm)
                                {
                                    // A null-valued parameter is handled by type. Type 0 omits it.
                                    // Type 1 writes DBNull.Value into the caller's own
                                    // SqlParameter. Any other type adds it with its null Value
                                    // untouched.
                                    if (q.Value == null)
                                    {
                                        //type = 0 跳过
                                        //type = 1 转换为DBNull.Value
                                        if (type == 0)
                                        {
                                            continue;
                                        }
                                        else if (type == 1)
                                        {
                                            q.Value = DBNull.Value;
                                        }
                                    }

                                    cmd.Parameters.Add(q);
                                }
                            }


                            // ExecuteNonQuery reports the rows affected by this statement alone,
                            // overwriting the previous item's count.
                            rows = cmd.ExecuteNonQuery();

                            cmd.Parameters.Clear();
                        }
                    }
                    cmd.Transaction.Commit();
                }
                catch (SqlException ex)
                {
                    rows = -1;
                    cmd.Transaction.Rollback();
                    throw ex;
                }
                catch (Exception ex1)
                {
                    cmd.Transaction.Rollback();
                    throw ex1;
                }
            }
            return rows;
        }
        #endregion

        #region 执行
        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="cmdParams"></param>
        /// <returns></returns>
        public DataTable Query2(string sql, params SqlParameter[] cmdParams)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                // A null array is allowed, and parameters with a null Value are left out.
                if (cmdParams != null)
                    foreach (SqlParameter parm in cmdParams)
                        if (parm.Value != null)
                            cmd.Parameters.Add(parm);



                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                conn.Open();
                // The transaction must be set on the command before Fill, because SqlClient
                // rejects a command on a connection that has a pending local transaction unless
                // the command is enlisted in it. ReadUncommitted lets this read see rows that
                // other transactions have not yet committed.
                cmd.Transaction = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                adapter.Fill(dt);
                cmd.Transaction.Commit();
            }
            return dt;
        }
        #endregion
        #region 返回一个dataSet
        /// <summary>
        /// 返回一个dataSet
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet QueryDS(string sql)
        {
            // A batch returning several result sets yields one DataTable per set, named Table,
            // Table1 and so on.
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(connString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                conn.Open();
                da.Fill(ds);

            }
            return ds;
        }
        #endregion

        #region 返回一个dataSet
        /// <summary>
        /// 返回一个dataSet
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet QueryDS(string sql, params SqlParameter[] cmdParams)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(connString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                // cmdParams must not be null, because the loop runs on it directly.
                foreach (SqlParameter parm in cmdParams)
                    cmd.Parameters.Add(parm);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                conn.Open();
                da.Fill(ds);

            }
            return ds;
        }
        #endregion

        #region 执行insert update delete等操作
        /// <summary>
        /// 执行insert update delete等操作
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteSql(string sql)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    conn.Open();
                    // Runs outside any transaction and returns the affected-row count straight
                    // from ExecuteNonQuery.
                    return cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    throw ex;
                }
            }
        }
        #endregion

        #region 查询返回DataTable
        /// <summary>
        /// 带参数查询，返回DataTable
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public DataTable GetData(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    try
                    {
                        DataSet ds = new DataSet();
                        PrepareCommand(cmd, conn, null, SQLString, cmdParms);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        // The result is filled into a table named ds, and only the first table is
                        // returned.
                        da.Fill(ds, "ds");
                        cmd.Parameters.Clear();
                        return ds.Tables[0];
                    }
                    catch (SqlException ex)
                    {
                        // The SqlException is replaced by a plain Exception carrying only its
                        // message, so callers that catch SqlException will not see it.
                        throw new Exception(ex.Message);
                    }
                }
            }
        }

        private void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            // The connection is opened only when it is not already open, so a caller can pass in
            // one that is already in use.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (SqlParameter parm in cmdParms)
                {
                    // Only Input and InputOutput parameters with a null Value become DBNull.Value,
                    // and the change is made on the caller's own object. Output and ReturnValue
                    // parameters are added as they are.
                    if (parm.Direction == ParameterDirection.InputOutput || parm.Direction == ParameterDirection.Input)
                    {
                        if (parm.Value == null)
                        {
                            parm.Value = DBNull.Value;
                        }
                    }
                    cmd.Parameters.Add(parm);
                }
            }
        }
        #endregion

        #region 执行insert update delete 等操作 
        /// <summary>
        /// 执行insert update delete 等操作 
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="cmdParams"></param>
        /// <returns>执行成功影响行数</returns>
        public int ExecuteSql(string sql, params SqlParameter[] cmdParams)
        {
            int count = 0;
            using (SqlConnection conn = new SqlConnection(connString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    // cmdParams must not be null. The using blocks dispose both the command and
                    // the connection even when ExecuteNonQuery throws.
                    foreach (SqlParameter parm in cmdParams)
                    {
                        cmd.Parameters.Add(parm);
                    }
                    conn.Open();
                    count = cmd.ExecuteNonQuery();
                }
            }
            return count;
        }
        #endregion

        #region 执行带事务的命令 返回执行的首行首列

        /// <summary>
        /// 执行带事务的命令
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="cmdParams"></param>
        /// <returns>首行首列</returns>
        public object GetScalarTran(string sql, params SqlParameter[] cmdParams)
        {
            // Works like the single-statement ExecuteSqlTran but returns the scalar read before
            // commit, which is null when there are no rows.
            object GetSingle = null;
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Connection = conn;
                    cmd.Transaction = trans;
                    if (cmdParams != null)
                    {
                        foreach (SqlParameter parm in cmdParams)
                        {
                            cmd.Parameters.Add(parm);
                        }
                    }
                    try
                    {
                        GetSingle = cmd.ExecuteScalar();
                        trans.Commit();
                    }
                    catch (SqlException ex)
                    {
                        trans.Rollback();
                        throw ex;
                    }
                    catch (Exception ex1)
                    {
                        trans.Rollback();
                        throw ex1;
                    }
                }
                return GetSingle;
            }
        }
        #endregion
    }
}
