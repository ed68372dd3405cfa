/*
 * Runs SQL Server text commands and stored procedures through ADO.NET SqlClient and returns
 * scalars, DataTables, DataSets, open readers or affected-row counts. One static connection string
 * is read from configuration, Base64-decoded into ASCII text and can be replaced through
 * ConnectString. Apart from dbConnect, which builds its own string, the methods without a
 * transaction argument open their own connection from that string. The IDbTransaction overloads
 * reuse the caller's open connection, for example one made by BeginSQLTrans, and leave commit or
 * rollback to the caller. Text commands mostly pass through PrepareCommand, stored procedures
 * through BuildQueryCommand, and the paging methods send one multi-statement batch whose result
 * tables are read by position.
 */
using System;
using System.Net;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace EVMETOR.ALBELIX.Application
{
    /// <summary>
    /// SqlHelper 的Sql数据库连接操作帮助类
    /// </summary>
    public class DBHelper
    {
        //连接字符串
        private static string _connectString = Encoding.ASCII.GetString(Convert.FromBase64String(System.Configuration.ConfigurationManager.ConnectionStrings["issESHOP5"].ConnectionString));
        /// <summary>
        /// The field is static, so setting this changes the string for every later call in the
        /// process; each helper reads it only at the moment it constructs its SqlConnection, and
        /// connections already created keep the string they were built with.
        /// </summary>
        public static string ConnectString
        {
            get
            {
                return _connectString;
            }
            set
            {
                _connectString = value;
            }
        }

        /// <summary>
        /// 连接传回结果
        /// </summary>
        /// <param name="ServerName">服务器名</param>
        /// <param name="ServerPort">服务器端口</param>
        /// <param name="DbName">数据库名</param>
        /// <param name="DbUser">数据库登录用户名</param>
        /// <param name="DbPass">数据库登录密码</param>
        /// <returns></returns>
        public static bool dbConnect(string ServerName,
                                    string ServerPort,
                                    string DbName,
                                    string DbUser,
                                    string DbPass,
                                    string AppId)
        {
            // Builds a separate connection string from the given parts and opens it once as a
            // reachability and login test; the shared connection string is not touched.
            try
            {
                string connectString = string.Empty;
                // A trimmed port of exactly "1433" leaves the port out of Data Source, so the
                // client's default applies; any other value is appended after a comma, e.g. server
                // "db01" with port "1500" gives "Data Source=db01,1500".
                if (ServerPort.Trim().Equals("1433"))
                {
                    // Connect Timeout=5 makes an unreachable server fail after about five seconds;
                    // Workstation ID carries this machine's host name and Application Name carries
                    // AppId untrimmed, so the session can be told apart on the server.
                    connectString =
                        "Data Source=" + ServerName.Trim()
                        + ";Initial Catalog=" + DbName.Trim()
                        + ";User ID=" + DbUser.Trim() + ";Password="
                        + DbPass.Trim() + ";Connect Timeout=5;Workstation ID= " + System.Net.Dns.GetHostName().Trim() + ";Application Name=" + AppId;
                }
                else
                {
                    connectString =
                        "Data Source=" + ServerName.Trim() + "," + ServerPort.Trim()
                        + ";Initial Catalog=" + DbName.Trim()
                        + ";User ID=" + DbUser.Trim() + ";Password="
                        + DbPass.Trim() + ";Connect Timeout=5;Workstation ID= " + System.Net.Dns.GetHostName().Trim() + ";Application Name=" + AppId;
                }
                if (connectString == null)
                {
                    throw new Exception("未指定数据库连接参数！");
                }
                // A failed login or an unreachable server surfaces as an exception thrown by Open,
                // not as a false return; false is reached only if Open returns while the state is
                // not Open.
                SqlConnection conn = new SqlConnection(connectString);
                conn.Open();
                bool bReturn = false;
                if (conn.State == ConnectionState.Open)
                {
                    bReturn = true;
                }
                // The probe connection is closed before returning, which hands it back to the pool
                // instead of holding it.
                conn.Close();
                return bReturn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查对象是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        /// <returns></returns>
        public static bool ColumnExists(string tableName, string columnName)
        {
            //判断表是否存在
            Object obj = GetSingle("select count(1) from syscolumns where [id]=object_id(@tableName) and [name]=@columnName",
                new SqlParameter("@tableName", (object)tableName ?? string.Empty),
                new SqlParameter("@columnName", (object)columnName ?? string.Empty));
            // GetSingle returns null for no row and for DBNull; otherwise the syscolumns count is
            // above zero only when the named table has a column with that name, compared under the
            // database's collation. Null names are sent as empty strings so each parameter carries
            // a value.
            if (obj == null)
            {
                return false;
            }
            else
            {
                return Convert.ToInt32(obj) > 0;
            }
        }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <param name="FieldName">字段名称</param>
        /// <param name="TableName">数据表名称</param>
        /// <returns>int</returns>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // Both names are joined straight into the SQL text, so they must be valid identifiers.
            // max()+1 gives the number after the highest, e.g. highest 41 returns 42; on an empty
            // table max is NULL, NULL + 1 stays NULL, GetSingle maps it to null and the method
            // returns 1.
            object obj = GetSingle("select max(" + FieldName + ") + 1 from " + TableName);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // The value is parsed from its text form, so a non-integer column type (e.g. a
                // decimal max of 41.5 giving "42.5") makes int.Parse throw FormatException.
                return int.Parse(obj.ToString());
            }
        }
        /// <summary>
        /// 检查对象是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>bool</returns>
        public static bool TabExists(string TableName)
        {
            // The name is wrapped in square brackets before object_id resolves it, so "Orders" is
            // looked up as [Orders]; the OBJECTPROPERTY test makes views, procedures and other
            // non-user-table objects count as absent.
            object obj = GetSingle("select count(1) from sysobjects where id = object_id(N'[' + @tableName + N']') and OBJECTPROPERTY(id, N'IsUserTable') = 1",
                new SqlParameter("@tableName", (object)TableName ?? string.Empty));
            int iCount;
            // GetSingle already turns DBNull into null, so both comparisons end in the same
            // branch; any count other than zero means the table exists.
            if (object.Equals(obj, null) || object.Equals(obj, System.DBNull.Value))
            {
                iCount = 0;
            }
            else
            {
                iCount = int.Parse(obj.ToString());
            }
            if (iCount == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查对象是否存在
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns></returns>
        public static bool Exists(string strSql)
        {
            // The caller's SQL must yield an integer in the first column of the first row: zero,
            // NULL or no row gives false, any other integer gives true, and text that is not an
            // integer makes int.Parse throw.
            object obj = DBHelper.GetSingle(strSql);
            int iCount;
            if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
            {
                iCount = 0;
            }
            else
            {
                iCount = int.Parse(obj.ToString());
            }
            if (iCount == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 检查对象是否存在
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="cmdParms">参数体</param>
        /// <returns></returns>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            // Same decision rule as the overload above; GetSingle attaches cmdParms to its command
            // before running the query.
            object obj = DBHelper.GetSingle(strSql, cmdParms);
            int iCount;
            if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
            {
                iCount = 0;
            }
            else
            {
                iCount = int.Parse(obj.ToString());
            }
            if (iCount == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 执行SQL查询数据库某值
        /// 如果数据为空返回NULL
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <returns>查询结果</returns>
        public static object GetSingle(string SQLString)
        {
            // The null literal reaches the params overload as a null array, which that overload
            // skips when adding parameters.
            return GetSingle(SQLString, null);
        }
        /// <summary>
        /// 执行SQL查询数据库某值
        /// 如果数据为空返回NULL
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <param name="parms">sql 参数</param>
        /// <returns>查询结果</returns>
        public static object GetSingle(string SQLString, params SqlParameter[] parms)
        {
            object obj = null;
            // Each call opens and disposes its own connection, so the value is read outside any
            // transaction the caller may hold open.
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQLString, connection);
                    if (parms != null)
                    {
                        // The caller's SqlParameter objects are attached as they are, and their
                        // null Values are not converted to DBNull here, unlike the PrepareCommand
                        // path.
                        cmd.Parameters.AddRange(parms);
                    }
                    connection.Open();
                    // ExecuteScalar reads only the first column of the first row; further rows,
                    // columns and result sets are ignored.
                    obj = cmd.ExecuteScalar();
                }
                catch (SqlException ex)
                {
                    throw ex;
                }
            }
            // An empty result and a database NULL both come back as null, so callers test a single
            // case.
            if (object.Equals(obj, null) || object.Equals(obj, System.DBNull.Value))
            {
                return null;
            }
            return obj;
        }
        /// <summary>
        /// 执行SQL查询数据库某值
        /// 如果数据为空返回NULL
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <param name="parms">sql 参数</param>
        /// <param name="trans">transaction</param>
        /// <returns>查询结果</returns>
        public static object GetSingle(string SQLString, SqlParameter[] parms, IDbTransaction iTrans)
        {
            object obj = null;
            using (SqlCommand cmd = new SqlCommand(SQLString))
            {
                try
                {
                    // The command borrows the transaction's connection and enlists in the
                    // transaction, which SqlClient requires while a transaction is pending on that
                    // connection. Nothing here opens the connection, so it must already be open;
                    // the casts throw InvalidCastException if iTrans is not a SqlTransaction.
                    cmd.Connection = (SqlConnection)iTrans.Connection;
                    cmd.Transaction = (SqlTransaction)iTrans;
                    if (parms != null)
                    {
                        cmd.Parameters.AddRange(parms);
                    }
                    // No commit or rollback happens here, so the value includes this transaction's
                    // own uncommitted work and the caller decides the outcome.
                    obj = cmd.ExecuteScalar();
                }
                catch (SqlException ex)
                {
                    throw ex;
                }
            }
            if (object.Equals(obj, null) || object.Equals(obj, System.DBNull.Value))
            {
                return null;
            }
            return obj;
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>DataSet</returns>
        public static DataSet GetDataSet(string SQLString, string tableName)
        {
            // The public overload takes the SQL first while the worker takes the table name first,
            // so the arguments are swapped on the way through; the null array reaches
            // PrepareCommand, which then adds no parameters.
            return GetDataSet(tableName, SQLString, null);
        }
        /// <summary>
        /// 返回DataSet
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <param name="parms">sql 参数</param>
        /// <returns>DataSet</returns>
        public static DataSet GetDataSet(string tableName, string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                try
                {
                    DataSet ds = new DataSet();
                    SqlCommand cmd = new SqlCommand();
                    // PrepareCommand sets a 120-second timeout and replaces null parameter values
                    // with DBNull.Value before attaching them.
                    PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    connection.Open();
                    // The first result table is named tableName; if the batch returns more result
                    // sets, the adapter names them tableName1, tableName2 and so on.
                    da.Fill(ds, tableName);
                    return ds;
                }
                catch (SqlException ex)
                {
                    // Callers receive a plain Exception carrying only the server's message, so a
                    // catch for SqlException above this method will not match.
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行sql语句，返回datatable
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns> datatable</returns>
        public static DataTable GetData(string SQLString)
        {
            // PageNum -1 makes the worker take its unpaged branch and fill every row.
            return GetData(0, -1, SQLString, null);
        }
        /// <summary>
        /// 执行带参数的sql语句，返回datatable
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <param name="cmdParms">sql参数</param>
        /// <returns>datatable</returns>
        public static DataTable GetData(string SQLString, params SqlParameter[] cmdParms)
        {
            return GetData(0, -1, SQLString, cmdParms);
        }

        /// <summary>
        /// 执行带参数的sql语句，返回datatable
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageNum"></param>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static DataTable GetData(int PageIndex, int PageNum, string SQLString, params SqlParameter[] cmdParms)
        {
            // No try block here, so SqlException reaches the caller unchanged, unlike most other
            // methods in this class.
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                DataTable dt = new DataTable();

                SqlCommand cmd = new SqlCommand(SQLString, connection);
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                SqlDataAdapter da = new SqlDataAdapter(cmd);

                connection.Open();
                // PageIndex is a zero-based record offset, not a page number: PageIndex 20 with
                // PageNum 10 returns rows 21 to 30 of the result. The skipped rows are still
                // fetched from the server and discarded by the adapter, so deep pages cost as much
                // as everything before them.
                if (PageNum > 0)
                    da.Fill(PageIndex, PageNum, dt);
                else
                    da.Fill(dt);

                return dt;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public static DataTable GetData(string SQLString, SqlParameter[] cmdParms, IDbTransaction iTrans)
        {
            using (SqlCommand cmd = new SqlCommand(SQLString))
            {
                DataTable dt = new DataTable();

                // Same binding to the caller's transaction as the transactional GetSingle; the
                // connection must already be open.
                cmd.Connection = (SqlConnection)iTrans.Connection;
                cmd.Transaction = (SqlTransaction)iTrans;
                // PrepareCommand assigns the same connection and transaction again and adds the
                // 120-second timeout and DBNull conversion.
                PrepareCommand(cmd, cmd.Connection, cmd.Transaction, SQLString, cmdParms);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Fill leaves an already-open connection open, which keeps it usable for the rest
                // of the caller's transaction.
                da.Fill(dt);

                return dt;
            }
        }

        /// <summary>
        /// 执行SqlDataReader语句
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader GetReader(string SQLString)
        {
            // The null literal becomes a null parameter array, which PrepareCommand skips.
            return GetReader(SQLString, null);
        }
        /// <summary>
        /// 执行带参数的SqlDataReader语句
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <param name="parms">SqlParameter</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader GetReader(string SQLString, params SqlParameter[] cmdParms)
        {
            // The connection is not wrapped in using because the returned reader needs it open;
            // CloseConnection makes closing the reader close the connection, so callers must close
            // or dispose the reader. SingleResult exposes only the first result set of a batch.
            SqlConnection connection = new SqlConnection(_connectString);
            try
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                connection.Open();
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.CloseConnection);
                // Clearing detaches the caller's SqlParameter objects from this command so they
                // can be added to another one.
                cmd.Parameters.Clear();
                return myReader;
            }
            catch (SqlException ex)
            {
                // When execution fails no reader exists to close the connection, so it is closed
                // here before rethrowing.
                connection.Close();
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 执行sql不参数存储过程query查询
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static object GetDataSqlGet(string SQLString, string content)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                SqlCommand cmd = new SqlCommand(SQLString, connection);
                // The value is bound as NText under the name @content, so SQLString must use
                // @content; NText carries long Unicode text without a declared length.
                System.Data.SqlClient.SqlParameter myParameter = new System.Data.SqlClient.SqlParameter("@content", SqlDbType.NText);
                myParameter.Value = content;
                cmd.Parameters.Add(myParameter);
                // Open sits outside the try, so a failure to connect surfaces as the original
                // SqlException rather than the rewrapped Exception.
                connection.Open();
                try
                {
                    object obj = cmd.ExecuteScalar();
                    // Same null mapping as GetSingle: no row or DBNull gives null.
                    if (object.Equals(obj, null) || object.Equals(obj, System.DBNull.Value))
                    {
                        return null;
                    }
                    return obj;

                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSql(string SQLString)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(SQLString, connection))
                {
                    try
                    {
                        connection.Open();
                        // ExecuteNonQuery returns the total rows touched by INSERT, UPDATE and
                        // DELETE statements in the text and -1 when none of those ran, such as for
                        // DDL or under SET NOCOUNT ON.
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        ///  @cmdParms 可变参加需传入的参数
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                {
                    try
                    {
                        // PrepareCommand attaches the parameters with nulls converted to DBNull
                        // and sets the 120-second timeout before the connection opens.
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                        connection.Open();
                        int rows = cmd.ExecuteNonQuery();
                        // Clearing lets the caller reuse the same SqlParameter objects on another
                        // command.
                        cmd.Parameters.Clear();
                        return rows;
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 执行sql不参数存储过程update、insert、delete操作
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static int ExecuteSql(string SQLString, string content)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                // Same @content NText binding as GetDataSqlGet; a call with a single string after
                // SQLString resolves to this overload rather than the params one.
                SqlCommand cmd = new SqlCommand(SQLString, connection);
                System.Data.SqlClient.SqlParameter myParameter = new System.Data.SqlClient.SqlParameter("@content", SqlDbType.NText);
                myParameter.Value = content;
                cmd.Parameters.Add(myParameter);
                try
                {
                    connection.Open();
                    int rows = cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。 
        /// </summary>
        /// <param name="SQLStringList">多条SQL语句</param>		
        public static int ExecuteSqlTran(List<string> SQLStringList)
        {
            // All statements run on one connection and one transaction, so they commit or roll
            // back together.
            using (SqlConnection conn = new SqlConnection(_connectString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // ReadUncommitted lets statements in this batch read rows other sessions have not
                // committed; it does not loosen the all-or-nothing effect of this batch's own
                // writes.
                SqlTransaction trans = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                cmd.Transaction = trans;
                try
                {
                    int rowCounts = 0;
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n];
                        // Entries whose trimmed text has one character or fewer are skipped, so
                        // blank strings and a lone ";" never reach the server; null entries would
                        // throw on Trim.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            // Counts add up across statements, e.g. 3 updated rows plus 2 inserted
                            // rows returns 5; a statement returning -1 lowers the total by one.
                            rowCounts += cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    return rowCounts;
                }
                catch (SqlException ex)
                {
                    // Only SqlException reaches this rollback; disposing the connection at the end
                    // of the using rolls back any transaction still pending for other exception
                    // types.
                    trans.Rollback();
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，，返回事物执行所受影响；带参数的
        /// </summary>
        /// <param name="SQLStringList"></param>
        /// <returns></returns>
        public static int ExecuteSqlTran(Dictionary<SqlParameter[], string> SQLStringList)
        {
            using (SqlConnection conn = new SqlConnection(_connectString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // No isolation level is given here, so SQL Server's default, READ COMMITTED,
                // applies instead of the ReadUncommitted used by the neighbouring overloads.
                cmd.Transaction = conn.BeginTransaction();
                try
                {
                    //执行受影响的行
                    int iEffRows = 0;
                    // Keys are parameter arrays compared by reference, so each statement needs its
                    // own array instance; Dictionary enumeration order is not documented as
                    // insertion order, so statements that depend on each other should not rely on
                    // it.
                    foreach (SqlParameter[] sp in SQLStringList.Keys)
                    {
                        string strSql = SQLStringList[sp];
                        if (strSql.Trim().Length > 1)
                        {
                            cmd.CommandText = strSql;
                            // Parameters are added directly instead of through PrepareCommand, so
                            // null Values are not turned into DBNull and the command keeps the
                            // default 30-second timeout.
                            foreach (SqlParameter s in sp)
                            {
                                cmd.Parameters.Add(s);
                            }
                            iEffRows += cmd.ExecuteNonQuery();
                            // Clearing after each statement stops one statement's parameters from
                            // being sent with the next and frees them for reuse.
                            cmd.Parameters.Clear();
                        }
                    }
                    cmd.Transaction.Commit();
                    return iEffRows;
                }
                catch (SqlException ex)
                {
                    cmd.Transaction.Rollback();
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringList">SQL语句的哈希表（key为sql语句，value是该语句的SqlParameter[]）</param>
        public static int ExecuteSqlTran(Hashtable SQLStringList)
        {
            // 执行受影响的带各省
            int rowCounts = 0;
            using (SqlConnection conn = new SqlConnection(_connectString))
            {
                conn.Open();

                // ReadUncommitted as in the List overload; the connection closes when the using
                // ends, after the commit or rollback.
                SqlTransaction trans = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    // Hashtable enumeration order is unrelated to insertion order, and keys are
                    // the SQL text, so the same statement can appear only once; dependent
                    // statements belong in the OrderedDictionary overload.
                    foreach (DictionaryEntry myDE in SQLStringList)
                    {
                        string cmdText = myDE.Key.ToString();
                        SqlParameter[] cmdParms = (SqlParameter[])myDE.Value;
                        // PrepareCommand resets text, transaction, timeout and parameters on the
                        // shared command for each entry; unlike the List overload, no entry is
                        // skipped for blank text.
                        PrepareCommand(cmd, conn, trans, cmdText, cmdParms);

                        rowCounts += cmd.ExecuteNonQuery();

                        cmd.Parameters.Clear();


                    }
                    trans.Commit();
                    return rowCounts;
                }
                catch (SqlException ex)
                {

                    trans.Rollback();
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// sql语句返回主键值
        /// </summary>
        /// <param name="SQLStringList">按执行顺序的SQL语句表（key为sql语句，value是该语句的SqlParameter[]）</param>
        public static void ExecuteSqlTranWithIndentity(OrderedDictionary SQLStringList)
        {
            using (SqlConnection conn = new SqlConnection(_connectString))
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                SqlCommand cmd = new SqlCommand();
                try
                {
                    // The value of the last Output parameter is carried into every InputOutput
                    // parameter of the following statement, e.g. an INSERT that sets its Output
                    // parameter to 57 sends 57 to the next statement's InputOutput parameter; the
                    // first statement receives 0.
                    int indentity = 0;
                    foreach (DictionaryEntry myDE in SQLStringList)
                    {
                        string cmdText = myDE.Key.ToString();
                        SqlParameter[] cmdParms = (SqlParameter[])myDE.Value;
                        // InputOutput values are set before PrepareCommand, which would otherwise
                        // convert only their nulls to DBNull.
                        foreach (SqlParameter q in cmdParms)
                        {
                            if (q.Direction == ParameterDirection.InputOutput)
                            {
                                q.Value = indentity;
                            }
                        }
                        PrepareCommand(cmd, conn, trans, cmdText, cmdParms);
                        cmd.ExecuteNonQuery();
                        // When a statement has several Output parameters, the last in its array
                        // wins; a DBNull output value makes Convert.ToInt32 throw
                        // InvalidCastException.
                        foreach (SqlParameter q in cmdParms)
                        {
                            if (q.Direction == ParameterDirection.Output)
                            {
                                indentity = Convert.ToInt32(q.Value);
                            }
                        }
                        cmd.Parameters.Clear();

                    }
                    // Nothing is returned; callers read generated values from the Value of their
                    // own Output parameter objects.
                    trans.Commit();
                }
                catch (SqlException ex)
                {
                    trans.Rollback();
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。 
        /// </summary>
        /// <param name="SQLStringList">sql参数列表</param>
        public static int ExecuteSqlTran(List<SqlTranParm> SQLStringList)
        {
            using (SqlConnection conn = new SqlConnection(_connectString))
            {
                conn.Open();
                // Default isolation level; every statement in the list shares this transaction,
                // and every early return rolls it back first.
                SqlTransaction trans = conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand();
                try
                {
                    //执行受影响的行
                    int iEffRows = 0;
                    foreach (SqlTranParm stp in SQLStringList)
                    {
                        string strSql = stp.CommandText;
                        SqlParameter[] sp = (SqlParameter[])stp.Parameters;
                        PrepareCommand(cmd, conn, trans, strSql, sp);
                        // Entries marked WhenHaveContine or WhenNoHaveContine are guards: they run
                        // as scalar queries, add nothing to the row count, and decide whether the
                        // rest of the list runs.
                        if (stp.EffentNextType == EffentNextType.WhenHaveContine
                          || stp.EffentNextType == EffentNextType.WhenNoHaveContine)
                        {
                            // A guard whose text lacks "count(" in any letter case rolls back
                            // everything done so far and returns 0 without raising an exception.
                            if (stp.CommandText.ToLower().IndexOf("count(") == -1)
                            {
                                trans.Rollback();
                                return 0;
                            }

                            object obj = cmd.ExecuteScalar();
                            bool isHave = false;
                            if (obj == null && obj == DBNull.Value)
                            {
                                isHave = false;
                            }
                            // Any count above zero counts as present, e.g. a guard returning 3
                            // under WhenNoHaveContine rolls the batch back and returns 0.
                            isHave = Convert.ToInt32(obj) > 0;

                            // WhenHaveContine lets the batch go on only when the count is above
                            // zero.
                            if (stp.EffentNextType == EffentNextType.WhenHaveContine
                              && !isHave)
                            {
                                trans.Rollback();
                                return 0;
                            }

                            // WhenNoHaveContine lets the batch go on only when the count is zero.
                            if (stp.EffentNextType == EffentNextType.WhenNoHaveContine
                              && isHave)
                            {
                                trans.Rollback();
                                return 0;
                            }

                            // The guard path skips the Clear at the bottom of the loop, so its
                            // parameters are released here before the next entry.
                            cmd.Parameters.Clear();
                            continue;
                        }
                        int influenceCount = cmd.ExecuteNonQuery();
                        iEffRows += influenceCount;

                        // ExcuteEffectRows demands at least one affected row; a statement touching
                        // none rolls everything back. A return of 0 can therefore mean a rejected
                        // batch or a batch that changed no rows.
                        if (stp.EffentNextType == EffentNextType.ExcuteEffectRows
                          && influenceCount == 0)
                        {
                            trans.Rollback();
                            return 0;
                        }
                        cmd.Parameters.Clear();
                    }
                    trans.Commit();
                    return iEffRows;
                }
                catch (Exception)
                {
                    // Any exception type rolls back here, and the bare throw keeps the original
                    // exception and its stack trace.
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回SqlDataReader ( 注意：调用该方法后，一定要对SqlDataReader进行Close )
        /// </summary>
        /// <param name="strSQL">查询语句</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader ExecuteReader(string SQLString, params SqlParameter[] cmdParms)
        {
            // Same reader-owned connection as GetReader, but without SingleResult, so callers can
            // move through several result sets with NextResult.
            SqlConnection connection = new SqlConnection(_connectString);
            SqlCommand cmd = new SqlCommand();
            try
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                connection.Open();
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return myReader;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                connection.Close();
                throw new Exception(ex.Message);
            }
        }

        #region 执行带事务的SqlHelper
        /// <summary>
        /// 开始一个单事物的Sql事物
        /// </summary>
        /// <returns></returns>
        public static SqlTransaction BeginSQLTrans()
        {
            // The opened connection belongs to the returned transaction. Pass the transaction to
            // the IDbTransaction overloads, then commit or roll back and close the connection
            // yourself; read trans.Connection before Commit or Rollback, because SqlTransaction
            // sets that property to null once finished.
            SqlConnection conn = new SqlConnection(_connectString);
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
            return trans;
        }

        /// <summary>
        /// 调用了自定义的生成sqlcommand的方法
        /// </summary>
        /// <param name="SQLStringList">按执行顺序的SQL语句表（key为sql语句，value是该语句的SqlParameter[]）</param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public static int ExecuteSqlTran(OrderedDictionary SQLStringList, IDbTransaction iTrans)
        {
            try
            {
                int iEffentRows = 0;
                // Identity chaining works as in ExecuteSqlTranWithIndentity: the last Output value
                // feeds the next statement's InputOutput parameters, starting from 0, in the
                // dictionary's insertion order.
                int indentity = 0;
                string key = string.Empty;
                SqlCommand cmd = new SqlCommand();
                cmd.Transaction = iTrans as SqlTransaction;
                cmd.Connection = iTrans.Connection as SqlConnection;
                //按顺序遍历语句表，将sql语句写入sqlcommand中
                foreach (DictionaryEntry myDE in SQLStringList)
                {
                    key = myDE.Key.ToString();

                    SqlParameter[] sps = (SqlParameter[])myDE.Value;
                    foreach (SqlParameter sp in sps)
                    {
                        if (sp.Direction == ParameterDirection.InputOutput)
                        {
                            sp.Value = indentity;
                        }
                    }
                    //生成Sqlcommand对象
                    PrepareCommand(cmd, (SqlConnection)iTrans.Connection, (SqlTransaction)iTrans, key, sps);
                    // The count is assigned, not added, so the method returns the rows affected by
                    // the last statement only, e.g. 2 then 1 returns 1; an empty dictionary
                    // returns 0.
                    iEffentRows = cmd.ExecuteNonQuery();
                    //返回输出参数
                    foreach (SqlParameter q in sps)
                    {
                        if (q.Direction == ParameterDirection.Output)
                        {
                            indentity = Convert.ToInt32(q.Value);
                        }
                    }
                    // Clearing frees the parameter objects and keeps them off the next statement
                    // on the shared command.
                    cmd.Parameters.Clear();
                }
                return iEffentRows;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 增加一个List追加执行事物
        /// </summary>
        /// <param name="SQLStringList"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public static int ExecuteSqlTran(List<string> SQLStringList, IDbTransaction iTrans)
        {
            // Same blank-entry skip and row summing as the non-transactional List overload, but
            // nothing is committed or rolled back here.
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Transaction = iTrans as SqlTransaction;
                cmd.Connection = iTrans.Connection as SqlConnection;
                try
                {
                    int rowCounts = 0;
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n];
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            rowCounts += cmd.ExecuteNonQuery();
                        }
                    }
                    return rowCounts;
                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。 
        /// </summary>
        /// <param name="SQLStringList">sql与参数数据集</param>
        public static int ExecuteSqlTran(Dictionary<SqlParameter[], string> SQLStringList, IDbTransaction iTrans)
        {
            // No catch block here, so SqlException reaches the caller unwrapped; parameters are
            // added directly, so their null Values are not converted to DBNull.
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Transaction = iTrans as SqlTransaction;
                cmd.Connection = iTrans.Connection as SqlConnection;
                int iEffRows = 0;
                foreach (SqlParameter[] sp in SQLStringList.Keys)
                {
                    string strSql = SQLStringList[sp];
                    if (strSql.Trim().Length > 1)
                    {
                        cmd.CommandText = strSql;
                        foreach (SqlParameter s in sp)
                        {
                            cmd.Parameters.Add(s);
                        }
                        iEffRows += cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                return iEffRows;
            }
        }

        /// <summary>
        /// 带事务的指定语句执行
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public static int ExecuteSql(string SQLString, IDbTransaction iTrans)
        {
            // The constructor binds the command to the caller's connection and transaction in one
            // step; that connection must already be open.
            using (SqlCommand cmd = new SqlCommand(SQLString, (SqlConnection)iTrans.Connection, (SqlTransaction)iTrans))
            {
                try
                {
                    int rows = cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行指定的命令到数据库中
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public static int ExecuteSql(string SQLString, SqlParameter[] cmdParms, IDbTransaction iTrans)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                try
                {
                    // PrepareCommand binds the caller's connection and transaction and converts
                    // null values before execution.
                    PrepareCommand(cmd, (SqlConnection)iTrans.Connection, (SqlTransaction)iTrans, SQLString, cmdParms);
                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        #region 存储过程操作

        /// <summary>
        /// 执行存储过程，返回SqlDataReader
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static SqlDataReader RunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            // Same reader-owned connection as GetReader: the reader closes it, so callers must
            // close or dispose the reader.
            SqlConnection connection = new SqlConnection(_connectString);
            try
            {
                SqlCommand command = BuildQueryCommand(connection, storedProcName, parameters);
                command.CommandType = CommandType.StoredProcedure;
                connection.Open();
                return command.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.CloseConnection);
            }
            catch (SqlException ex)
            {
                connection.Close();
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    DataSet ds = new DataSet();
                    // BuildQueryCommand marks the command as a stored procedure, so sqlStr-style
                    // text cannot be passed here; the first result table is named tableName.
                    sda.SelectCommand = BuildQueryCommand(connection, storedProcName, parameters);
                    connection.Open();
                    sda.Fill(ds, tableName);
                    return ds;
                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行存储过程，返回影响行数
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static int RunProcedureEx(string storedProcName, IDataParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                try
                {
                    // BuildIntCommand appends a ReturnValue parameter, but this method returns the
                    // affected-row count from ExecuteNonQuery, not the procedure's RETURN value.
                    SqlCommand command = BuildIntCommand(connection, storedProcName, parameters);
                    connection.Open();
                    int result = command.ExecuteNonQuery();
                    return result;
                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 执行存储过程，返回影响行数
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public static int RunProcedureEx(string storedProcName, IDataParameter[] parameters, IDbTransaction iTrans)
        {
            try
            {
                // The connection must already be open and belong to iTrans; the procedure runs
                // inside that transaction and nothing is committed here.
                SqlCommand command = BuildIntCommand((SqlConnection)iTrans.Connection, storedProcName, parameters);
                command.Transaction = iTrans as SqlTransaction;
                int result = command.ExecuteNonQuery();
                // Output values stay on the caller's parameter objects after Clear, so they can
                // still be read and the objects reused.
                command.Parameters.Clear();
                return result;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 执行指定名称存储过程，返回影响行数
        /// </summary>
        /// <param name="strProcedure"></param>
        /// <returns></returns>
        public static bool RunProcedureWithTrans(string strProcedure)
        {
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                // Runs a parameterless stored procedure inside its own ReadUncommitted
                // transaction; any failure rolls back and rethrows, so the method either returns
                // true or throws.
                SqlCommand cmd = new SqlCommand(strProcedure, connection);
                connection.Open();
                SqlTransaction trans = connection.BeginTransaction(IsolationLevel.ReadUncommitted);
                cmd.Transaction = trans;
                try
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.ExecuteNonQuery();
                    trans.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        #region 参数赋值功能
        /// <summary>
        /// 构建查询命令
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private static SqlCommand BuildQueryCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;
            if (parameters != null)
            {
                // Each IDataParameter is cast to SqlParameter, so parameters from another provider
                // throw InvalidCastException; null entries are skipped.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter != null)
                    {
                        // 检查未分配值的输出参数,将其分配以DBNull.Value.
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Output) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }
                        command.Parameters.Add(parameter);
                    }
                }
            }

            return command;
        }

        /// <summary>
        /// 构建int返回命令
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private static SqlCommand BuildIntCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = BuildQueryCommand(connection, storedProcName, parameters);
            // The parameter named "ReturnValue" receives the procedure's RETURN integer after
            // execution, so no caller parameter may use that name.
            command.Parameters.Add(new SqlParameter("ReturnValue",
                SqlDbType.Int, 4, ParameterDirection.ReturnValue,
                false, 0, 0, string.Empty, DataRowVersion.Default, null));
            return command;
        }

        /// <summary>
        /// 参数赋值功能
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            // The transaction is only assigned when given, so a reused command keeps whatever
            // transaction it already had.
            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = CommandType.Text;
            // 120 seconds replaces SqlClient's 30-second default for every command prepared here.
            cmd.CommandTimeout = 120;

            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    // A C# null Value is replaced with DBNull.Value so SqlClient sends SQL NULL;
                    // the caller's parameter objects are changed in place.
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                    // Parameters are appended to the existing collection, so commands reused
                    // across statements must be cleared between calls, as the batch methods do.
                    cmd.Parameters.Add(parameter);
                }
            }
        }
        #endregion

        #region sql分页

        /// <summary>
        /// 旧分页方式.
        /// 在sql内部使用userFunction，如：to_char等在SQL2005存储过程中不被支持. 
        /// 改造后使用<see cref="GetPagingDataTable(string, SqlParameter[], string, int, int, Dictionary{string, decimal}, out int)" />，此为兼容处理
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="arrUserFunctions"></param>
        /// <param name="cmdParms"></param>
        /// <param name="orderStr"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="dicSum"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public static DataTable GetPagingDataTable(string sqlStr,
            ArrayList arrUserFunctions,
            SqlParameter[] cmdParms,
            string orderStr,
            int start,
            int limit,
            Dictionary<string, decimal> dicSum,
            out int total)
        {
            // Entries in arrUserFunctions are appended as written to the page query's select list,
            // after the temp table's columns.
            return ExcutePagingDataTable(sqlStr, arrUserFunctions, cmdParms, orderStr, start, limit, dicSum, out total);
        }

        /// <summary>
        /// sql分页查询
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="cmdParms"></param>
        /// <param name="orderStr"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="dicSum"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public static DataTable GetPagingDataTable(string sqlStr,
       SqlParameter[] cmdParms,
       string orderStr,
       int start,
       int limit,
       Dictionary<string, decimal> dicSum,
       out int total)
        {
            // Same paging worker without extra select-list expressions.
            return ExcutePagingDataTable(sqlStr, null, cmdParms, orderStr, start, limit, dicSum, out total);
        }

        /// <summary>
        /// Returns every row of sqlStr numbered in orderStr order, writes the row count to total
        /// and fills dicSum with column sums, all from one batch. An empty sqlStr or orderStr
        /// returns an empty table with total 0 without touching the database.
        /// </summary>
        public static DataTable GetAllDataTable(string sqlStr,
        ArrayList arrUserFunctions,
        SqlParameter[] cmdParms,
        string orderStr,
        Dictionary<string, decimal> dicSum,
        out int total)
        {
            DataTable dt = new DataTable();
            total = 0;
            if (string.IsNullOrEmpty(sqlStr))
            {
                return dt;
            }
            if (orderStr == null || orderStr == string.Empty)
            {
                return dt;
            }
            StringBuilder sbSql = new StringBuilder();
            #region 采用row_number方式查询全部数据

            // The batch yields its result sets in this order, which the reading code relies on:
            // Tables[0] the count, Tables[1] the rows, Tables[2] the sums.
            sbSql.Append("select count(*) from(");
            // sqlStr becomes a derived table, so it cannot carry its own ORDER BY without TOP,
            // which SQL Server rejects inside a derived table.
            sbSql.Append(sqlStr);
            sbSql.Append(") a ");

            sbSql.Append("select * from (");
            // row_number adds a rownum column counted from 1 in orderStr order, e.g. "createtime
            // desc" numbers the newest row 1; orderStr must name columns of sqlStr's output.
            sbSql.Append("select row_number() over(order by ");
            sbSql.Append(orderStr);
            sbSql.Append(") as rownum,t.* ");
            if (arrUserFunctions != null && arrUserFunctions.Count > 0)
            {
                for (int i = 0; i < arrUserFunctions.Count; i++)
                {
                    // Each expression follows t.* with a leading comma, so it may refer to any
                    // column of sqlStr's output.
                    sbSql.Append("," + arrUserFunctions[i]?.ToString());
                }
            }
            sbSql.Append(" from(");
            sbSql.Append(sqlStr);
            sbSql.Append(") t) tb ");


            if (dicSum != null)
            {
                sbSql.Append("select ");
                // Each key becomes "sum(key) as key", so keys must be numeric column names of
                // sqlStr's output; the Remove that follows drops the last trailing comma.
                foreach (string key in dicSum.Keys)
                {
                    sbSql.Append(" sum(" + key + ") as " + key + ",");
                }
                sbSql.Remove(sbSql.Length - 1, 1);
                sbSql.Append(" from (");
                sbSql.Append(sqlStr);
                sbSql.Append(") s ");
            }

            //绑定数据源
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                SqlCommand cmd = new SqlCommand(sbSql.ToString(), connection);
                // cmdParms is bound once but serves every copy of sqlStr in the batch, since all
                // statements share one command.
                DBHelper.PrepareCommand(cmd, connection, null, sbSql.ToString(), cmdParms);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                try
                {
                    connection.Open();
                    da.Fill(ds);
                    connection.Close();

                    // The rows and the count are read only when at least two result tables came
                    // back.
                    if (ds != null && ds.Tables.Count > 1)
                    {
                        dt = ds.Tables[1];
                        DataTable dtCount = ds.Tables[0];
                        if (!string.IsNullOrEmpty(dtCount.Rows[0][0].ToString()))
                        {
                            total = Convert.ToInt32(dtCount.Rows[0][0].ToString());//总记录数
                        }
                        if (dicSum != null)
                        {
                            // Sums are read from the single row of Tables[2] and written back over
                            // the caller's keys; a NULL sum, such as over no rows, is stored as 0.
                            DataRow drSum = ds.Tables[2].Rows[0];
                            foreach (DataColumn dcSum in ds.Tables[2].Columns)
                            {
                                if (drSum[dcSum.ColumnName] == null || drSum[dcSum.ColumnName] == DBNull.Value)
                                {
                                    dicSum[dcSum.ColumnName] = 0;
                                }
                                else
                                {
                                    dicSum[dcSum.ColumnName] = Convert.ToDecimal(drSum[dcSum.ColumnName]);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    connection.Close();
                    throw ex;
                }
                finally
                {
                }

            }
            #endregion

            return dt;
        }

        /// <summary>
        /// sql分页查询
        /// select * from(a union b) t left join c on
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="cmdParms"></param>
        /// <param name="orderStr"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="dicSum"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        private static DataTable ExcutePagingDataTable(string sqlStr,
            ArrayList arrUserFunctions,
            SqlParameter[] cmdParms,
            string orderStr,
            int start,
            int limit,
            Dictionary<string, decimal> dicSum,
            out int total)
        {
            // Same contract as GetAllDataTable, except only rows start+1 to start+limit of the
            // ordered result are returned while total and the sums cover the whole result.
            DataTable dt = new DataTable();
            total = 0;
            if (string.IsNullOrEmpty(sqlStr))
            {
                return dt;
            }
            if (orderStr == null || orderStr == string.Empty)
            {
                return dt;
            }
            StringBuilder sbSql = new StringBuilder();
            #region 分页采用id+offsets实现
            // A hyphen-free GUID gives each call its own temp table name, e.g. 19 characters of
            // prefix plus 32 hex digits makes a 51-character name.
            string newGuid = System.Guid.NewGuid().ToString().Replace("-", "");
            // Drops a leftover table of the same name before SELECT INTO, which would fail if the
            // table already existed.
            sbSql.Append(" if object_id(N'tempdb.dbo.#tmpPagingDataTable" + newGuid + "',N'U') is not null ");
            sbSql.Append(" drop table #tmpPagingDataTable" + newGuid);
            // SELECT INTO with identity(int,1,1) numbers rows from 1; the whole result of sqlStr
            // is copied to tempdb before a page is cut, so cost grows with the full result size
            // rather than the page size.
            sbSql.Append(" select identity(int ,1,1) as rownum,t.* into #tmpPagingDataTable" + newGuid);
            sbSql.Append(" from(");
            sbSql.Append(sqlStr);
            sbSql.Append(" ) t ");
            sbSql.Append(" order by " + orderStr);
            // The count is taken over the temp table, so total covers every row of sqlStr, not
            // just the page.
            sbSql.Append(" select count(1) from #tmpPagingDataTable" + newGuid);
            sbSql.Append(" select * ");

            if (arrUserFunctions != null && arrUserFunctions.Count > 0)
            {
                for (int i = 0; i < arrUserFunctions.Count; i++)
                {
                    sbSql.Append("," + arrUserFunctions[i]?.ToString());
                }
            }

            // With @start = start+1 and @end = start+limit, start 20 and limit 10 select rownum 21
            // to 30 inclusive; limit 0 selects nothing.
            sbSql.Append(" from #tmpPagingDataTable" + newGuid + " where rownum between @start and @end ");

            if (dicSum != null)
            {
                sbSql.Append(" select ");
                foreach (string key in dicSum.Keys)
                {
                    sbSql.Append(" sum(" + key + ") as " + key + ",");
                }
                sbSql.Remove(sbSql.Length - 1, 1);
                // Sums run over the whole temp table, so they cover every row, not just the page.
                sbSql.Append(" from #tmpPagingDataTable" + newGuid);
            }
            // Dropping at the end of the batch keeps the temp table from lingering on the
            // connection after it returns to the pool.
            sbSql.Append(" if object_id(N'tempdb.dbo.#tmpPagingDataTable" + newGuid + "',N'U') is not null ");
            sbSql.Append("  drop table #tmpPagingDataTable" + newGuid);
            #endregion

            //绑定数据源
            using (SqlConnection connection = new SqlConnection(_connectString))
            {
                using (SqlCommand cmd = new SqlCommand(sbSql.ToString(), connection))
                {
                    DBHelper.PrepareCommand(cmd, connection, null, sbSql.ToString(), cmdParms);
                    // @start and @end are added after the caller's parameters, so sqlStr and
                    // cmdParms must not use those names.
                    cmd.Parameters.Add(new SqlParameter("@start", start + 1));
                    cmd.Parameters.Add(new SqlParameter("@end", start + limit));
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    try
                    {
                        connection.Open();
                        da.Fill(ds);
                        connection.Close();

                        // Result sets are read by position: Tables[0] the count, Tables[1] the
                        // page, Tables[2] the sums when dicSum was given.
                        if (ds != null && ds.Tables.Count > 1)
                        {
                            dt = ds.Tables[1];
                            DataTable dtCount = ds.Tables[0];
                            if (!string.IsNullOrEmpty(dtCount.Rows[0][0].ToString()))
                            {
                                total = Convert.ToInt32(dtCount.Rows[0][0].ToString());//总记录数
                            }
                            if (dicSum != null)
                            {
                                // Each sum is written back under its column name; a NULL sum, as
                                // over an empty result, becomes 0.
                                DataRow drSum = ds.Tables[2].Rows[0];
                                foreach (DataColumn dcSum in ds.Tables[2].Columns)
                                {
                                    if (drSum[dcSum.ColumnName] == null || drSum[dcSum.ColumnName] == DBNull.Value)
                                    {
                                        dicSum[dcSum.ColumnName] = 0;
                                    }
                                    else
                                    {
                                        dicSum[dcSum.ColumnName] = Convert.ToDecimal(drSum[dcSum.ColumnName]);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw ex;
                    }
                    finally
                    {
                    }

                }
            }

            return dt;
        }

        #endregion
    }
}
