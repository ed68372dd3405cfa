/*
 * Declares the database access contract for SQL Server: DataTable and DataSet queries, scalar
 * lookups, existence checks and statement execution. Overloads accept a SqlParameter array for
 * parameterized SQL or a list of SqlTranParm for batches.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    /// <summary>
    /// 数据层接口，定义所有的数据库操作功能
    /// </summary>
    public interface IDAL
    {
        DataTable Query(string sql);
        DataTable Query(string sql, List<SqlTranParm> sqls);
        bool Exists(string strSql, params SqlParameter[] cmdParms);
        object GetSingle(string sql, params SqlParameter[] cmdParams);
        /// <summary>
        /// The two ExecuteSqlTran overloads differ in result: the single-statement form returns a
        /// bool, while the list form takes an extra int type and returns an int.
        /// </summary>
        bool ExecuteSqlTran(string sql, params SqlParameter[] cmdParams);
        object GetScalar(string sql, CommandType commandType, params SqlParameter[] param);
        SqlCommand GetCommand(string sql, CommandType commandType, params SqlParameter[] param);
        int ExecuteSqlTranReturn(List<SqlTranParm> sqls);
        int ExecuteSqlTran(List<SqlTranParm> sqls, int type);
        DataTable Query2(string sql, params SqlParameter[] cmdParams);
        DataSet QueryDS(string sql);
        DataSet QueryDS(string sql, params SqlParameter[] cmdParams);
        int ExecuteSql(string sql);
        DataTable GetData(string SQLString, params SqlParameter[] cmdParms);
        int ExecuteSql(string sql, params SqlParameter[] cmdParams);
        /// <summary>
        /// GetCommand hands back a prepared SqlCommand rather than a result, so the caller executes
        /// it and controls its lifetime.
        /// </summary>
        object GetScalarTran(string sql, params SqlParameter[] cmdParams);
    }
}
