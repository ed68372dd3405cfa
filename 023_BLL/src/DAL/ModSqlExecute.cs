/*
 * Queues SQL statements, each with optional parameters, and hands them to SqlHelper or DALService:
 * write methods send the whole list as one transaction batch, while read methods use only the
 * first queued entry. Entries come in through the Add overloads and stay in objParms for the life
 * of the instance, since nothing here clears the list after a submit. The SubmitChanges overloads
 * with an out flowid append an identity select to the stored last statement before running the
 * batch. Paged reads rewrite the first statement's text into a count query followed by a
 * ROW_NUMBER-filtered page query.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    /// <summary>
    /// 用于事物处理
    /// </summary>
    public class ModSqlExecute
    {
        public delegate List<SqlPart> CreateSqlPart();
        /// <summary>
        /// Ordered queue shared by every member; writes send all of it, reads only look at index 0,
        /// so a read needs at least one entry or the list indexer throws.
        /// </summary>
        private List<SqlTranParm> objParms = new List<SqlTranParm>();
        public ModSqlExecute()
        {
            if (objParms == null)
                objParms = new List<SqlTranParm>();
        }

        
        /// <summary>
        /// Turns the model into one statement by calling the SqlPart factory that matches its
        /// SqlStatus with the model's table name and parts; any other status queues nothing.
        /// </summary>
        public void Add(IDALModel SqlParts)
        {

            switch (SqlParts.SqlStatus)
            {
                case SqlPartStatus.Insert:
                    objParms.Add(SqlPart.InsertSql(SqlParts.TableName, SqlParts.CreateSqlPart()));
                    break;
                case SqlPartStatus.Update:
                    objParms.Add(SqlPart.UpdateSql(SqlParts.TableName, SqlParts.CreateSqlPart()));
                    break;
                case SqlPartStatus.Delete:
                    objParms.Add(SqlPart.DeleteSql(SqlParts.TableName, SqlParts.CreateSqlPart()));
                    break;
                default:
                    break;
            }
        }

        public void Add(SqlTranParm objParm)
        {
            objParms.Add(objParm);
        }

        public void Add(string objParm)
        {
            objParms.Add(new SqlTranParm() { strSql = objParm });
        }
        public bool SubmitChanges(out int flowid)
        {
            flowid = -1;
            if (objParms == null || objParms.Count == 0)
                return false;

            // Changes the stored last entry so the batch ends by selecting SCOPE_IDENTITY, and the
            // helper's return is used as flowid; calling this twice on one instance appends the
            // select a second time.
            objParms[objParms.Count - 1].strSql += ";select SCOPE_IDENTITY();";

            flowid = SqlHelper.ExecuteSqlTranReturn(objParms);

            if (flowid < 0)
                return false;


            return true;
        }

        public bool SubmitChanges(string ServerName, string DataBase, string DbLogin, string DbPassword, out int flowid)
        {
            flowid = -1;
            if (objParms == null || objParms.Count == 0)
                return false;

            objParms[objParms.Count - 1].strSql += ";select SCOPE_IDENTITY();";

            flowid = SqlHelper.ExecuteSqlTranReturn(objParms, ServerName, DataBase, DbLogin, DbPassword);

            if (flowid < 0)
                return false;


            return true;
        }
        public bool SubmitChanges()
        {
            // Runs the batch with type 0 through the type-taking overload.
            return SubmitChanges(0);
        }

        public bool SubmitChanges(string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            int flowid = -1;
            if (objParms == null || objParms.Count == 0)
                return false;

            // Any exception from the service is swallowed and reported only as a false return.
            try
            {
                flowid = new DALService(ServerName, DataBase, DbLogin, DbPassword).ExecuteSqlTran(objParms, 0);
            }
            catch
            {
                flowid = -1;
            }

            return flowid >= 0;
        }

        public bool SubmitChanges(int type)
        {
            int flowid = -1;
            if (objParms == null || objParms.Count == 0)
                return false;

            try
            {
                // type is passed unchanged to SqlHelper.ExecuteSqlTran, and a negative result or
                // an exception both give false.
                flowid = SqlHelper.ExecuteSqlTran(objParms, type);
            }
            catch
            {
                flowid = -1;
            }

            if (flowid < 0)
                return false;


            return true;
        }

        public object GetSingle()
        {
            object objResult = null;
            // A null Parm selects the overload that takes no parameters.
            if (objParms[0].Parm == null)
            {
                objResult = SqlHelper.GetSingle(objParms[0].strSql);
            }
            else
            {
                objResult = SqlHelper.GetSingle(objParms[0].strSql, objParms[0].Parm);
            }
            return objResult;
        }

        public DataTable SelectData()
        {
            DataTable dt = new DataTable();
            if (objParms[0].Parm == null)
            {
                dt = SqlHelper.Query(objParms[0].strSql);
            }
            else
            {
                dt = SqlHelper.Query2(objParms[0].strSql, objParms[0].Parm);
            }
            return dt;
        }

        public DataTable SelectData(string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
           DataTable dt = new DataTable();
            if (objParms[0].Parm == null)
            {
                dt = SqlHelper.Query(objParms[0].strSql, ServerName, DataBase, DbLogin, DbPassword);
            }
            else
            {
                dt = SqlHelper.Query2(objParms[0].strSql, ServerName, DataBase, DbLogin, DbPassword, objParms[0].Parm);
            }
            return dt;
        }
        public DataSet SelectData(string OrderByStr, int FromIndex, int PageIndex, int PageSize)
        {

            // PageIndex counts from zero: PageIndex 2 and PageSize 10 give BeginRow 20 and EndRow
            // 30, so row numbers 21 to 30 are returned.
            int BeginRow = PageIndex * PageSize;
            int EndRow = (PageIndex + 1) * PageSize;


            DataSet ds = new DataSet();
            if (objParms[0].Parm == null)
            {
                // The batch holds the count query first and then the page query, both built from
                // the first entry's text and sharing its parameters.
                ds = SqlHelper.QueryDS(NewPageSql(objParms[0].strSql, OrderByStr, FromIndex, BeginRow, EndRow));
            }
            else
            {
                ds = SqlHelper.QueryDS(NewPageSql(objParms[0].strSql, OrderByStr, FromIndex, BeginRow, EndRow), objParms[0].Parm);
            }
            return ds;
        }

        public string TestSql(int index)
        {
            // An index outside the list gives an empty string instead of throwing.
            if (index >= 0 && index < objParms.Count)
            {
                return objParms[index].strSql;
            }
            return "";
        }
        public string TestParm(int index)
        {
            if (index >= 0 && index < objParms.Count)
            {
                // Builds name=value pairs joined by commas, e.g. "@id=5,@name=abc"; an entry with
                // no parameters gives an empty string.
                StringBuilder sbstr = new StringBuilder();
                if (objParms[index].Parm != null)
                {
                    for (int i = 0; i < objParms[index].Parm.Length; i++)
                    {
                        if (sbstr.Length > 0)
                            sbstr.Append(",");
                        sbstr.Append(objParms[index].Parm[i].ParameterName);
                        sbstr.Append("=");
                        sbstr.Append(objParms[index].Parm[i].Value);
                    }
                }
                return sbstr.ToString();
            }
            return "";
        }
        public string TestSqlCount()
        {
            return objParms.Count.ToString();
        }
        public string NewPageSql(string OldSql, string OrderByString, int FromIndex, int BeginRow, int EndRow)
        {
            var str = new System.Text.StringBuilder();
            // The count query ends in " ; ", so the two queries run as one two-statement batch.
            str.Append(this.NewCountSql(OldSql, FromIndex));        //得到countsql
            str.Append(this.NewSqlByPage(OldSql, OrderByString, FromIndex, BeginRow, EndRow));  //将Sql装换为Page分页语句

            return str.ToString();
        }
        public string NewSqlByPage(string OldSql, string OrderByString, int FromIndex, int BeginRow, int EndRow)
        {
            var str = new System.Text.StringBuilder();
            str.Append(" SELECT * FROM (");
            int iFrom = 0;
            // FromIndex chooses which FROM occurrence to use; each search starts one past the last
            // hit, and FromIndex 0 leaves iFrom at 0. For "SELECT a FROM t" with FromIndex 1,
            // iFrom becomes 9.
            for (int i = 0; i < FromIndex; i++)
            {
                iFrom = OldSql.IndexOf("FROM", iFrom + 1, comparisonType: StringComparison.OrdinalIgnoreCase);
            }

            // The row-number column is inserted just before the chosen FROM, so it joins the inner
            // select list; the outer filter below relies on its name.
            str.Append(OldSql.Insert(iFrom, " ,ROW_NUMBER() OVER (ORDER BY " + OrderByString + ") AS EVMETORRowNo "));

            str.Append(" ) AS SISSTEMPTABLE ");
            // Keeps rows numbered above BeginRow and up to EndRow, following the ORDER BY given in
            // OrderByString.
            str.Append(" WHERE EVMETORRowNo > " + BeginRow.ToString() + " and EVMETORRowNo <= " + EndRow.ToString() + " ");

            return str.ToString();

        }
        public string NewCountSql(string OldSql, int FromIndex)
        {
            var str = new System.Text.StringBuilder();
            str.Append(" SELECT COUNT(*) ");

            int iFrom = 0;
            for (int i = 0; i < FromIndex; i++)
            {
                iFrom = OldSql.IndexOf("FROM", iFrom + 1, comparisonType: StringComparison.OrdinalIgnoreCase);
            }

            // Takes everything from the chosen FROM to the end, so the count reuses the same
            // tables, joins and WHERE clause as the page query.
            str.Append(OldSql.Substring(iFrom, OldSql.Length - iFrom));
            str.Append(" ; ");

            return str.ToString();

        }
    }

    /// <summary>
    /// 事务对象
    /// </summary>
    public class SqlTranParm
    {
        public string strSql { get; set; }
        /// <summary>
        /// A null array is how the read methods decide to call the helper overloads that take no
        /// parameters.
        /// </summary>
        public SqlParameter[] Parm { get; set; }

        public SqlTranParm()
        { }
    }
}
