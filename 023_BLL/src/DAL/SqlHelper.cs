/*
 * Runs SQL Server commands through ADO.NET, opening a new SqlConnection for every call. The
 * connection string comes from Model.GlobalVar or, in some overloads, from an explicit server,
 * database, login and password. Methods fall into four groups: single statements that return
 * affected rows or a scalar; batches run on one command inside one transaction and committed only
 * after every statement has run; fillers that return a DataTable, DataSet or reader; and read
 * variants wrapped in a READ UNCOMMITTED transaction. Caller-supplied SqlParameter objects are
 * attached by reference, and some paths change their Value. Two string helpers screen input for
 * keywords and build TOP-based paging SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;


namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class SqlHelper
    {
        public int Mulitipe = 0;

        /// <summary>
        /// Builds the string again on every call from the current Model.GlobalVar values, so
        /// changes to those settings apply to the next connection. Each value is trimmed, so a null
        /// setting throws NullReferenceException before any connection is attempted. The connect
        /// timeout is 5 seconds and the workstation ID is the local host name from Dns.GetHostName.
        /// </summary>
        private static string connString1()
        {
            string strConn = "Data Source=" + Model.GlobalVar.ServerName.Trim() + ";Initial Catalog=" + Model.GlobalVar.DataBase.Trim() + ";User ID=" + Model.GlobalVar.DbLogin.Trim() + ";Password=" + Model.GlobalVar.DbPassword.Trim() +
                ";Connect Timeout=5;Workstation ID= " + System.Net.Dns.GetHostName().Trim() + ";Application Name=MMSSENDER";
            return strConn;
        }
        /// <summary>
        /// Uses the same format as connString1 but takes its values from the arguments, so a caller
        /// can reach a server other than the global one. Any null argument throws
        /// NullReferenceException at Trim.
        /// </summary>
        private static string connString2(string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            string strConn = "Data Source=" + ServerName.Trim() + ";Initial Catalog=" + DataBase.Trim() + ";User ID=" + DbLogin.Trim() + ";Password=" + DbPassword.Trim() +
                ";Connect Timeout=5;Workstation ID= " + System.Net.Dns.GetHostName().Trim() + ";Application Name=MMSSENDER";
            return strConn;
        }

        public SqlHelper() { }

        /// <summary>
        /// This static initializer runs once, when the class is first used, and so holds the
        /// GlobalVar values set at that moment. If any of them is null at that point, the
        /// initializer throws and every later use of SqlHelper fails with
        /// TypeInitializationException.
        /// </summary>
        private static string connString = "Data Source=" + Model.GlobalVar.ServerName.Trim() + ";Initial Catalog=" + Model.GlobalVar.DataBase.Trim() + ";User ID=" + Model.GlobalVar.DbLogin.Trim() + ";Password=" + Model.GlobalVar.DbPassword.Trim() +
            ";Connect Timeout=5;Workstation ID= " + System.Net.Dns.GetHostName().Trim() + ";Application Name=MMSSENDER";

        /// <summary>
        /// 一次执行多条SQL语句,采用事务支持
        /// </summary>
        /// <param name="sqls">装有SQL语句的泛型集合</param>
        /// <returns>执行结果</returns>
        public static int ExecuteSqlTran(List<SqlTranParm> sqls)
        {
            //套用下面方法
            return ExecuteSqlTran(sqls, 0);
        }

        /// <summary>
        /// Ownership of the open connection passes out with the reader. Nothing here closes it, and
        /// ExecuteReader is called with the default command behaviour, so the connection stays tied
        /// to the reader after this method returns.
        /// </summary>
        public static SqlDataReader RunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            SqlConnection connection = new SqlConnection(connString1());
            connection.Open();
            SqlDataReader returnReader;
            SqlCommand command = BuildQueryCommand(connection, storedProcName, parameters);
            command.CommandType = CommandType.StoredProcedure;
            returnReader = command.ExecuteReader();
            return returnReader;
        }

        /// <summary>
        /// A null parameters array produces a command with no parameters. Each element is cast to
        /// SqlParameter, so any other IDataParameter implementation throws InvalidCastException. A
        /// SqlParameter that already belongs to another command's collection throws
        /// ArgumentException when it is added.
        /// </summary>
        private static SqlCommand BuildQueryCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;
            if (parameters != null)
            {
                foreach (IDataParameter parameter in parameters)
                {
                    SqlParameter param = (SqlParameter)parameter;
                    command.Parameters.Add(param);
                }
            }
            return command;
        }
        /// <summary>
        /// 一次执行多条SQL语句
        /// </summary>
        /// <param name="sqls"></param>
        /// <returns></returns>
        public static int ExecuteSqlTran(List<SqlTranParm> sqls, int type)
        {
            // The result is the row count of the last statement that actually ran, not a total.
            // For example, three updates that touch 2, 0 and 5 rows return 5. An empty list, or
            // one with only blank statements, commits an empty transaction and returns -1.
            int result = -1;
            //初始化数据库连接对象
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                //打开连接
                conn.Open();
                //初始化SqlCommand对象
                SqlCommand cmd = new SqlCommand();
                //将连接对象传递给SqlCommand对象的Connection属性
                cmd.Connection = conn;
                //得到连接对象的事务处理
                cmd.Transaction = conn.BeginTransaction();
                try
                {
                    //当前需要执行的SQL语句
                    string strSql;
                    SqlParameter[] parm;
                    //循环执行泛型集合中的所有SQL语句
                    foreach (SqlTranParm sp in sqls)
                    {
                        //初始化当前需要执行的SQL语句
                        strSql = sp.strSql;
                        //判断SQL语句长度是否大于1
                        if (strSql.Trim().Length > 1)
                        {
                            // Statements whose trimmed text is zero or one character long are
                            // skipped. A null strSql throws NullReferenceException at Trim, which
                            // the general catch below turns into a rollback.
                            cmd.CommandText = strSql;

                            //当sp对象有参数
                            if (sp.Parm != null)
                            {
                                //初始化参数
                                parm = sp.Parm;
                                //赋值到cmd参数
                                foreach (SqlParameter s1 in parm)
                                {
                                    //判断参数值是否为空,也可以在调用方法之前先做类型转换,把DBNull.Value替换为null
                                    if (s1.Value == null)
                                    {
                                        // The type argument decides how null values are handled.
                                        // With 0, the parameter is left off the command entirely.
                                        // With 1, it is sent as SQL NULL. With any other value, it
                                        // is added with a null Value unchanged. In both the
                                        // omitted case and the unchanged case the server receives
                                        // no value under that name, so a statement that uses it
                                        // fails.
                                        if (type == 0)
                                        {
                                            continue;
                                        }
                                        else if (type == 1)
                                        {
                                            // This changes the caller's SqlParameter object, so
                                            // after the call its Value is DBNull.Value rather than
                                            // null.
                                            s1.Value = DBNull.Value;
                                        }
                                    }
                                    // The parameter is added by reference. After ExecuteNonQuery
                                    // the collection is cleared, which detaches these objects so
                                    // the next statement, or a later call, can add them again
                                    // without an ArgumentException about belonging to another
                                    // collection.
                                    cmd.Parameters.Add(s1);
                                }
                            }
                            //执行SQL语句,并返回影响到的数据行
                            result = cmd.ExecuteNonQuery();
                            //清除当前Paramters参数
                            cmd.Parameters.Clear();
                        }
                    }
                    // Commit is reached only after every non-blank statement has run without
                    // throwing. Until then, all their effects stay inside the single transaction.
                    cmd.Transaction.Commit();
                }

                catch (SqlException exp)
                {
                    // The caller never sees this value, because the exception is rethrown after
                    // the rollback. Failure is reported only through the exception.
                    result = -1;
                    //发生异常回滚
                    cmd.Transaction.Rollback();

                    throw exp;
                }
                catch (Exception ex)
                {
                    // Exceptions that are not SqlException also roll back before being rethrown.
                    // Examples are a NullReferenceException from a null statement text and an
                    // InvalidCastException from the parameter loop.
                    cmd.Transaction.Rollback();
                    throw ex;
                }
            }
            return result;
        }

        /// <summary>
        /// 一次执行多条SQL语句
        /// </summary>
        /// <param name="sqls">装有SQL语句的泛型集合</param>
        /// <returns>执行结果</returns>
        public static int ExecuteSqlTranReturn(List<SqlTranParm> sqls)
        {
            // Follows the same flow as ExecuteSqlTran(list, 0): null-valued parameters are
            // omitted, statements of one character or fewer are skipped, and everything runs in
            // one transaction. Each statement is run with ExecuteScalar, and the value of the last
            // one is returned. For a batch ending in "INSERT ...; SELECT SCOPE_IDENTITY()", that
            // is the new identity as an int.
            int result = -1;
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = conn.BeginTransaction();
                try
                {
                    string strSql;
                    SqlParameter[] parm;

                    foreach (SqlTranParm sp in sqls)
                    {
                        strSql = sp.strSql;
                        if (strSql.Trim().Length > 1)
                        {
                            cmd.CommandText = strSql;
                            if (sp.Parm != null)
                            {
                                parm = sp.Parm;
                                foreach (SqlParameter s1 in parm)
                                {
                                    // Parameters whose Value is null are always left off here.
                                    // This matches type 0 of ExecuteSqlTran and does not
                                    // substitute DBNull.
                                    if (s1.Value != null)
                                    {
                                        cmd.Parameters.Add(s1);
                                    }
                                }
                            }
                            // Convert.ToInt32 returns 0 for a null scalar, which is what a
                            // statement with no result rows gives. A NULL first column arrives as
                            // DBNull and throws InvalidCastException, which rolls back the whole
                            // batch. A value outside the int range throws OverflowException.
                            result = Convert.ToInt32(cmd.ExecuteScalar());
                            cmd.Parameters.Clear();
                        }
                    }
                    cmd.Transaction.Commit();
                }
                catch (SqlException exp)
                {
                    result = -1;
                    cmd.Transaction.Rollback();
                    throw exp;
                }
                catch (Exception ex)
                {
                    cmd.Transaction.Rollback();
                    throw ex;
                }
            }
            return result;
        }



        /// <summary>
        /// 一次执行多条SQL语句
        /// </summary>
        /// <param name="sqls">装有SQL语句的泛型集合</param>
        /// <returns>执行结果</returns>
        public static int ExecuteSqlTranReturn(List<SqlTranParm> sqls, string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            // Same as the overload above, except that the connection string is built from the
            // given server, database, login and password instead of Model.GlobalVar.
            int result = -1;
            using (SqlConnection conn = new SqlConnection(connString2(ServerName, DataBase, DbLogin, DbPassword)))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = conn.BeginTransaction();
                try
                {
                    string strSql;
                    SqlParameter[] parm;

                    foreach (SqlTranParm sp in sqls)
                    {
                        strSql = sp.strSql;
                        if (strSql.Trim().Length > 1)
                        {
                            cmd.CommandText = strSql;
                            if (sp.Parm != null)
                            {
                                parm = sp.Parm;
                                foreach (SqlParameter s1 in parm)
                                {
                                    if (s1.Value != null)
                                    {
                                        cmd.Parameters.Add(s1);
                                    }
                                }
                            }
                            result = Convert.ToInt32(cmd.ExecuteScalar());
                            cmd.Parameters.Clear();
                        }
                    }
                    cmd.Transaction.Commit();
                }
                catch (SqlException exp)
                {
                    result = -1;
                    cmd.Transaction.Rollback();
                    throw exp;
                }
                catch (Exception ex)
                {
                    cmd.Transaction.Rollback();
                    throw ex;
                }
            }
            return result;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSql(string sql)
        {
            // ExecuteNonQuery returns the rows affected by INSERT, UPDATE and DELETE. For other
            // statements, such as SELECT or DDL, it returns -1, and SET NOCOUNT ON inside the
            // batch also yields -1.
            int Result;
            using (SqlConnection connection = new SqlConnection(connString1()))
            {
                try
                {
                    using (SqlCommand command = new SqlCommand(sql, connection))
                    {
                        connection.Open();
                        Result = command.ExecuteNonQuery();
                    }
                }
                catch (SqlException e)
                {
                    throw e;
                }
            }
            return Result;
        }

        #region 是否存在
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            // Runs the scalar query through GetSingle. A null result (no rows) or DBNull (a NULL
            // first column) counts as false. Any other value is parsed as an int, and a non-zero
            // value means true: a COUNT of 3 gives true and 0 gives false. A non-integer scalar
            // such as "2.5" or "abc" throws FormatException, and a value above the int range
            // throws OverflowException.
            object obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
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
        #endregion

        #region 执行简单SQL语句
        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）。
        /// </summary>
        /// <param name="sql">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        public static object GetSingle(string sql)
        {
            // Returns ExecuteScalar's raw value: null when the query yields no rows, and
            // DBNull.Value when the first column of the first row is NULL. Exists relies on both
            // cases.
            object obj = null;
            using (SqlConnection connection = new SqlConnection(connString1()))
            {
                try
                {
                    using (SqlCommand command = new SqlCommand(sql, connection))
                    {
                        connection.Open();
                        obj = command.ExecuteScalar();
                    }
                }
                catch (SqlException e)
                {
                    throw e;
                }
            }
            return obj;

        }
        /// <summary>
        /// Reads under a READ UNCOMMITTED transaction, so the query can see rows that other
        /// transactions have not committed and does not wait on their shared locks. The commit only
        /// ends the read transaction.
        /// </summary>
        public static object GetSingle1(string sql)
        {
            object obj = null;
            using (SqlConnection connection = new SqlConnection(connString1()))
            {
                SqlCommand command = null;
                try
                {
                    connection.Open();
                    command = new SqlCommand(sql, connection);
                    command.Transaction = connection.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                    obj = command.ExecuteScalar();
                    command.Transaction.Commit();
                }
                catch (SqlException e)
                {
                    // The command is still null when Open throws, because Open runs before the
                    // command is created. In that case no rollback is attempted on a connection
                    // that never opened.
                    if (command != null)
                    {
                        command.Transaction.Rollback();
                    }
                    throw e;
                }
            }
            return obj;
        }
        /// <summary>
        /// Parameters are attached before the connection opens, and null values are passed through
        /// as they are. A null cmdParams array throws NullReferenceException, which is not a
        /// SqlException and so leaves without reaching the rollback.
        /// </summary>
        public static object GetSingle1(string sql, params SqlParameter[] cmdParams)
        {
            object obj = null;
            using (SqlConnection connection = new SqlConnection(connString1()))
            {
                SqlCommand command = null;
                try
                {
                    command = new SqlCommand(sql, connection);
                    foreach (SqlParameter temp in cmdParams)
                    {
                        command.Parameters.Add(temp);
                    }
                    connection.Open();
                    command.Transaction = connection.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                    obj = command.ExecuteScalar();
                    command.Transaction.Commit();
                }
                catch (SqlException e)
                {
                    if (command != null)
                    {
                        command.Transaction.Rollback();
                    }
                    throw e;
                }
            }
            return obj;
        }

        /// <summary>
        /// Each parameter is attached exactly as given, with no null-to-DBNull conversion. Callers
        /// who need that conversion should go through GetData, which uses PrepareCommand. A null
        /// cmdParams array throws NullReferenceException in the loop.
        /// </summary>
        public static object GetSingle(string sql, params SqlParameter[] cmdParams)
        {
            object obj = null;
            using (SqlConnection connection = new SqlConnection(connString1()))
            {
                try
                {
                    using (SqlCommand command = new SqlCommand(sql, connection))
                    {
                        foreach (SqlParameter temp in cmdParams)
                        {
                            command.Parameters.Add(temp);
                        }
                        connection.Open();
                        obj = command.ExecuteScalar();
                    }
                }
                catch (SqlException e)
                {
                    throw e;
                }
            }
            return obj;
        }
        #endregion
        #region

        /// <summary>
        /// PrepareCommand opens the connection and converts null input values to DBNull before the
        /// adapter fills a DataSet whose first table is named "ds". Only the first result set is
        /// returned. A statement that returns no result set leaves the DataSet without tables, so
        /// Tables[0] throws.
        /// </summary>
        public static DataTable GetData(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connString1()))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    try
                    {
                        DataSet ds = new DataSet();
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(ds, "ds");
                        // Clearing detaches the caller's parameters from this command, so the same
                        // SqlParameter objects can be added to another command later.
                        cmd.Parameters.Clear();
                        return ds.Tables[0];
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        // The SqlException is rewrapped as a plain Exception that carries only the
                        // message. Callers therefore cannot catch SqlException or read its error
                        // number from this method.
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the connection only if it is not already open. It attaches the transaction only
        /// when one is given and always sets the command type to text. Input and InputOutput
        /// parameters with a null Value are changed to DBNull.Value on the caller's object, so they
        /// reach the server as SQL NULL. Output and ReturnValue parameters are added unchanged.
        /// </summary>
        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;

            if (cmdParms != null)
            {


                foreach (SqlParameter parameter in cmdParms)
                {
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }


        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSql(string sql, params SqlParameter[] cmdParams)
        {
            // There is no catch here, so every exception reaches the caller directly. A null
            // cmdParams array throws NullReferenceException before the connection opens. The
            // returned count follows ExecuteNonQuery: -1 for statements that affect no rows, such
            // as SELECT.
            int Result = 0;
            using (SqlConnection connection = new SqlConnection(connString1()))
            {
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    foreach (SqlParameter temp in cmdParams)
                    {
                        command.Parameters.Add(temp);
                    }
                    connection.Open();
                    Result = command.ExecuteNonQuery();
                }
            }
            return Result;
        }

        #endregion
        #region 执行带参数的SQL语句

        /// <summary>
        /// Runs one statement inside its own transaction. It returns true whenever it returns at
        /// all, and failure is reported only by the rethrown exception. A null cmdParams array is
        /// allowed and means the command has no parameters.
        /// </summary>
        public static bool ExecuteSqlTran(string sql, params SqlParameter[] cmdParams)
        {
            using (SqlConnection conn = new SqlConnection(connString1()))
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
                        foreach (SqlParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }

                    // Only execution and commit are inside the try. If adding a parameter throws,
                    // the transaction is never committed and is discarded when the using block
                    // disposes the connection.
                    try
                    {
                        cmd.ExecuteNonQuery();
                        trans.Commit();
                    }
                    catch (SqlException e)
                    {
                        trans.Rollback();
                        throw e;
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        throw e;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Identical to the previous overload, but it connects with the explicit server, database,
        /// login and password.
        /// </summary>
        public static bool ExecuteSqlTran(string sql, string ServerName, string DataBase, string DbLogin, string DbPassword, params SqlParameter[] cmdParams)
        {
            using (SqlConnection conn = new SqlConnection(connString2(ServerName, DataBase, DbLogin, DbPassword)))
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
                        foreach (SqlParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                        trans.Commit();
                    }
                    catch (SqlException e)
                    {
                        trans.Rollback();
                        throw e;
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        throw e;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 执行带返回值的SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="cmdParams"></param>
        /// <returns></returns>
        public static object GetScalarTran(string sql, params SqlParameter[] cmdParams)
        {
            // Returns the raw scalar after committing. null and DBNull are not converted. Because
            // the statement runs inside a transaction, a batch such as "INSERT ...; SELECT
            // SCOPE_IDENTITY()" commits the insert and returns its key in one step.
            object obj;
            using (SqlConnection conn = new SqlConnection(connString1()))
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
                        foreach (SqlParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }

                    try
                    {
                        obj = cmd.ExecuteScalar();
                        trans.Commit();
                    }
                    catch (SqlException e)
                    {
                        trans.Rollback();
                        throw e;
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        throw e;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// 一次执行多条SQL语句,采用事务支持
        /// </summary>
        /// <param name="SQLStringList">装有SQL语句的集合</param>
        /// <returns>执行结果</returns>
        public static bool ExecuteSqlTran(ArrayList SQLStringList)
        {
            // Each element is turned into text with ToString, so a null element throws
            // NullReferenceException. Elements whose trimmed text is one character or shorter are
            // skipped, and every remaining statement must succeed before the commit.
            bool result = false;
            using (SqlConnection conn = new SqlConnection(connString1()))
            {

                conn.Open();

                SqlTransaction trans = conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = trans;
                try
                {
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n].ToString();
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    result = true;
                }
                catch (SqlException e)
                {
                    // A SqlException undoes every earlier statement in the list before the
                    // exception is rethrown.
                    trans.Rollback();
                    result = false;
                    throw e;
                }
                catch (Exception e)
                {
                    // Other exceptions are rethrown without an explicit rollback here. The
                    // uncommitted transaction is rolled back when the using block disposes the
                    // connection.
                    throw e;
                }
            }
            return result;
        }


        #endregion

        #region 存储过程操作

        /// <summary>
        /// 一次执行多条带参数的SQL语句,采用事务支持
        /// </summary>
        /// <param name="sqls">装有SQL语句的泛型集合</param>
        /// <returns>执行结果</returns>
        public static bool ExecuteSqlTran(IDictionary sqls)
        {
            // Each key is SQL text and each value is that statement's SqlParameter[]. The
            // statements run in the dictionary's key enumeration order, which for a Hashtable need
            // not match insertion order. Any exception, including an InvalidCastException from a
            // non-string key or a NullReferenceException from a null parameter array, is caught.
            // The batch is then rolled back and false is returned instead of throwing.
            bool result = false;
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                //得到连接对象的事务处理
                cmd.Transaction = conn.BeginTransaction();
                try
                {
                    //当前需要执行的SQL语句
                    string strSql;
                    SqlParameter[] parm;
                    //循环执行泛型集合中的所有SQL语句
                    foreach (string s in sqls.Keys)
                    {
                        //初始化当前需要执行的SQL语句
                        strSql = s;
                        //判断SQL语句长度是否大于1
                        if (strSql.Trim().Length > 1)
                        {
                            cmd.CommandText = strSql;
                            //当sp对象有参数
                            parm = (SqlParameter[])sqls[strSql];
                            //赋值到cmd参数
                            foreach (SqlParameter s1 in parm)
                            {
                                cmd.Parameters.Add(s1);
                            }
                            //执行SQL语句,并返回影响到的数据行
                            cmd.ExecuteNonQuery();
                            //清除当前Paramters参数
                            cmd.Parameters.Clear();
                        }
                    }
                    cmd.Transaction.Commit();
                    result = true;
                }
                catch
                {
                    //发生异常回滚
                    cmd.Transaction.Rollback();
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 一次执行多条带参数的SQL语句,采用事务支持
        /// </summary>
        /// <param name="dic">装有SQL语句的泛型集合</param>
        /// <returns>执行结果</returns>
        public static bool ExecuteSqlTran(Dictionary<SqlParameter[], string> dic)
        {
            // Here the keys are parameter arrays, compared by reference, so the same SQL text can
            // appear many times with different arrays. Enumeration order is not guaranteed by
            // Dictionary. Nothing is caught: an exception leaves the transaction uncommitted, to
            // be rolled back when the connection is disposed, and then propagates. Otherwise the
            // method returns true.
            bool result = false;
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                //得到连接对象的事务处理
                cmd.Transaction = conn.BeginTransaction();
                //当前需要执行的SQL语句
                string strSql;
                SqlParameter[] parm;
                //循环执行泛型集合中的所有SQL语句
                foreach (SqlParameter[] s in dic.Keys)
                {
                    //初始化当前需要执行的SQL语句
                    strSql = dic[s];
                    //判断SQL语句长度是否大于1
                    if (strSql.Trim().Length > 1)
                    {
                        cmd.CommandText = strSql;
                        //当sp对象有参数
                        parm = s;
                        //赋值到cmd参数
                        foreach (SqlParameter s1 in parm)
                        {
                            cmd.Parameters.Add(s1);
                        }
                        //执行SQL语句,并返回影响到的数据行
                        cmd.ExecuteNonQuery();
                        //清除当前Paramters参数
                        cmd.Parameters.Clear();
                    }
                }
                cmd.Transaction.Commit();
                result = true;
            }

            return result;
        }
        #endregion
        #region 以DataRead/Set方式返回数据

        /// <summary>
        /// The connection is opened before Fill, so the adapter leaves it open after filling, and
        /// the using block closes it. All rows of the first result set go into one new DataTable.
        /// </summary>
        public static DataTable Query(string sql)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                adap.Fill(result);
            }
            return result;
        }
        /// <summary>
        /// Same as Query(string), but the connection string is built from the explicit server,
        /// database, login and password.
        /// </summary>
        public static DataTable Query(string sql, string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString2(ServerName, DataBase, DbLogin, DbPassword)))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                adap.Fill(result);
            }
            return result;
        }
        public static DataTable Query2(string sql)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                // The transaction has to be set on the adapter's command. SqlClient refuses to run
                // a command on a connection with a pending local transaction unless the command's
                // Transaction property references that transaction.
                cmd.Transaction = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                adap.Fill(result);
                cmd.Transaction.Commit();
            }
            return result;
        }

        /// <summary>
        /// Each result set of the batch becomes one table in the DataSet, named by the adapter's
        /// default scheme: Table, Table1, and so on.
        /// </summary>
        public static DataSet QueryDS(string sql)
        {
            DataSet dataSet = new DataSet();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                adap.Fill(dataSet);
            }
            return dataSet;
        }

        public static DataSet QueryDS(string sql, string OrderByStr, int FromIndex)
        {
            DataSet dataSet = new DataSet();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                adap.Fill(dataSet);
            }
            return dataSet;
        }

        /// <summary>
        /// Parameters are attached unchanged, with no null handling. A null cmdParams array throws
        /// NullReferenceException before the connection opens.
        /// </summary>
        public static DataTable Query(string sql, params SqlParameter[] cmdParams)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                foreach (SqlParameter temp in cmdParams)
                {
                    cmd.Parameters.Add(temp);
                }
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                adap.Fill(result);
            }
            return result;
        }
        /// <summary>
        /// A null cmdParams array is accepted, and parameters whose Value is null are left off. A
        /// query that references one of them fails. The read runs under READ UNCOMMITTED, as in
        /// Query2(string).
        /// </summary>
        public static DataTable Query2(string sql, params SqlParameter[] cmdParams)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                if (cmdParams != null)
                {
                    foreach (SqlParameter temp in cmdParams)
                    {
                        if (temp.Value != null)
                        {
                            cmd.Parameters.Add(temp);
                        }
                    }
                }
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                cmd.Transaction = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                adap.Fill(result);
                cmd.Transaction.Commit();
            }
            return result;
        }
        /// <summary>
        /// Same as the previous Query2, but it connects with the explicit server, database, login
        /// and password.
        /// </summary>
        public static DataTable Query2(string sql, string ServerName, string DataBase, string DbLogin, string DbPassword, params SqlParameter[] cmdParams)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString2(ServerName, DataBase, DbLogin, DbPassword)))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                if (cmdParams != null)
                {
                    foreach (SqlParameter temp in cmdParams)
                    {
                        if (temp.Value != null)
                        {
                            cmd.Parameters.Add(temp);
                        }
                    }
                }
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                cmd.Transaction = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                adap.Fill(result);
                cmd.Transaction.Commit();
            }
            return result;
        }
        /// <summary>
        /// PageIndex is a zero-based row offset, not a page number. PageIndex 20 with PageNum 10
        /// returns the 21st through 30th rows. The skipped rows are still read from the server and
        /// discarded on the client. PageNum of zero or less returns every row.
        /// </summary>
        public static DataTable Query(int PageIndex, int PageNum, string sql)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                if (PageNum > 0)
                {
                    adap.Fill(PageIndex, PageNum, new DataTable[] { result });
                }
                else
                {
                    adap.Fill(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Works like the paging overload above, with the given parameters attached unchanged. A
        /// null cmdParams array throws NullReferenceException.
        /// </summary>
        public static DataTable Query(int PageIndex, int PageNum, string sql, params SqlParameter[] cmdParams)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                foreach (SqlParameter temp in cmdParams)
                {
                    cmd.Parameters.Add(temp);
                }
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                if (PageNum > 0)
                {
                    adap.Fill(PageIndex, PageNum, new DataTable[] { result });
                }
                else
                {
                    adap.Fill(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Fills one table per result set, like QueryDS(string), after attaching the parameters
        /// unchanged.
        /// </summary>
        public static DataSet QueryDS(string sql, params SqlParameter[] cmdParams)
        {
            DataSet dataSet = new DataSet();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                foreach (SqlParameter temp in cmdParams)
                {
                    cmd.Parameters.Add(temp);
                }
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                adap.Fill(dataSet);
            }
            return dataSet;
        }

        /// <summary>
        /// Same as QueryDS(string, params) but under READ UNCOMMITTED. The transaction is assigned
        /// to the adapter's command for the same reason as in Query2.
        /// </summary>
        public static DataSet QueryDS2(string sql, params SqlParameter[] cmdParams)
        {
            DataSet dataSet = new DataSet();
            using (SqlConnection conn = new SqlConnection(connString1()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                foreach (SqlParameter temp in cmdParams)
                {
                    cmd.Parameters.Add(temp);
                }
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                conn.Open();
                cmd.Transaction = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                adap.Fill(dataSet);
                cmd.Transaction.Commit();
            }
            return dataSet;
        }

        #endregion

        /// <summary>
        /// 检查是否包含特殊字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool SqlInjectCheck(string str)
        {
            // A true result means none of the listed patterns was found. Null, empty and
            // whitespace-only input return true straight away.
            if (str == null || str.Trim() == "") { return true; }
            Regex r = new Regex(@"\s");
            // "%20" is turned into a space, and then all whitespace is removed. This means input
            // with spaces inside a keyword, such as "sel ect", is checked as "select" and matches.
            str = r.Replace(str.Replace("%20", " "), "");
            // The alternatives are matched case-insensitively anywhere in the compacted text,
            // including the bare "or", the colon, the double quote and the single quote. So
            // "color", "Oracle", "10:30" and "O'Neil" all return false.
            string s = "select|insert|delete from|count\\( |drop table|update|truncate|asc\\( |mid\\(|char\\(|xp_cmdshell|exec master|net localgroup administrators|:|net user|\"|or|'";
            if (Regex.IsMatch(str, s, RegexOptions.IgnoreCase))
            {
                return false;
            }
            else //There is no injection statement information
            {
                return true;
            }
        }


        /// <summary>
        /// 实现top获取部分数据的SQL,由外层调用者进行封装
        /// </summary>
        /// <param name="OldSql">旧的语句</param>
        /// <param name="tablepk">表的主键,如果是多个,用,分割</param>
        /// <param name="OnceNum">每次查询的行数</param>
        /// <param name="RowNum">现在位置的行数</param>
        /// <returns></returns>
        public static string strSqlByTop(string OldSql, string[] tablepk, int OnceNum, int RowNum)
        {
            // Builds a format template. {0} is OldSql, {1} is the key list prefixed with
            // TempTable., and {2} is the key list prefixed with A. The query takes the first
            // OnceNum rows of OldSql that do not appear among its first RowNum rows in key order.
            // With key {"Id"}, OnceNum 10 and RowNum 20, it returns rows 21 to 30 by Id. An empty
            // tablepk array throws IndexOutOfRangeException.
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT TOP ");
            sb.Append(OnceNum.ToString());
            sb.Append(" * FROM ( {0} ) AS A WHERE NOT EXISTS( SELECT 'A' AS 'B' FROM ( ");
            sb.Append(" SELECT TOP ");
            sb.Append(RowNum.ToString());
            sb.Append(" * FROM ( {0} ) AS TempTable ORDER BY {1} ) AS C WHERE ");
            StringBuilder sb1 = new StringBuilder("");//组合参数
            StringBuilder sb2 = new StringBuilder("");//组合参数
            // Every key except the last gets a trailing comma in the two ORDER BY lists and a
            // trailing AND in the match condition. The last key is appended after the loop without
            // a separator. For {"OrderNo","LineNo"} the condition is "A.OrderNo=C.OrderNo AND
            // A.LineNo=C.LineNo".
            for (int i = 0; i < tablepk.Length - 1; i++)
            {
                sb1.Append(" TempTable.");
                sb1.Append(tablepk[i]);
                sb1.Append(" , ");
                sb2.Append(" A.");
                sb2.Append(tablepk[i]);
                sb2.Append(" , ");
                sb.Append("A.");
                sb.Append(tablepk[i]);
                sb.Append("=");
                sb.Append("C.");
                sb.Append(tablepk[i]);
                sb.Append(" AND ");
            }
            sb1.Append(" TempTable.");
            sb1.Append(tablepk[tablepk.Length - 1]);
            sb2.Append(" A.");
            sb2.Append(tablepk[tablepk.Length - 1]);
            sb.Append("A.");
            sb.Append(tablepk[tablepk.Length - 1]);
            sb.Append("=");
            sb.Append("C.");
            sb.Append(tablepk[tablepk.Length - 1]);
            sb.Append(" ) ");
            sb.Append(" ORDER BY {2} ");
            // OldSql is passed as a format argument, so braces inside it are not treated as
            // placeholders. It is substituted at both {0} places, so the server evaluates the
            // original query twice as derived tables. Key names, by contrast, are already part of
            // the format string.
            return string.Format(sb.ToString(), OldSql, sb1.ToString(), sb2.ToString());
        }
    }
}
