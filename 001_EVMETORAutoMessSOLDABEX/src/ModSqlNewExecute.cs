/*
 * Queues SQL statements in memory and then either runs them all as one transaction through a
 * data-access service created on first use, or reads only the first queued statement as a scalar,
 * a table or a paged data set. Callers build the object from product connection details and queue
 * work with the Add overloads. They then call one submit or select method. The paging helpers
 * rewrite a plain SELECT by finding its Nth FROM keyword, producing a count query followed by a
 * ROW_NUMBER-filtered query in one batch. Nothing here clears the queue, so later calls still see
 * earlier statements.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

using EVMETOR.AutoMess_SOLDABEX.DAL;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX
{
    public class ModSqlNewExecute
    {
        /// <summary>
        /// 创建SqlPart的委托
        /// </summary>
        /// <returns></returns>
        public delegate List<SqlPart> CreateSqlPart(); 
        /// <summary>
        /// 使用DALService来直接操作数据
        /// </summary>
        private IDAL _dalservice = null;

        /// <summary>
        /// 项目Code
        /// </summary>
        public string AppCode { get; set; }
        /// <summary>
        /// 服务器名
        /// </summary>
        public string ServerName { get; set; }
        /// <summary>
        /// 数据库名
        /// </summary>
        public string DataBase { get; set; }
        /// <summary>
        /// 数据库访问用户
        /// </summary>
        public string DbLogin { get; set; }
        /// <summary>
        /// 连接密码
        /// </summary>
        public string DbPassword { get; set; }
        /// <summary>
        /// 标准的访问数据的类
        /// </summary>
        public IDAL Dalservice
        {
            get
            {
                // The service is built from whatever connection properties hold at first access;
                // changing ServerName or the others afterwards does not affect an already created
                // service.
                if (_dalservice == null)
                {
                    _dalservice = new DALService(ServerName, DataBase, DbLogin, DbPassword);
                }
                return _dalservice;
            }
        }

        /// <summary>
        /// 存储执行的SQL语句
        /// </summary>
        private List<SqlTranParm> objParms = new List<SqlTranParm>();
        public ModSqlNewExecute(ProductDataInfo p)
        {
            // The field initializer has already created the list before this body runs, so this
            // branch only matters if that initializer is removed.
            if (objParms == null)
            {
                this.objParms = new List<SqlTranParm>();
            }
            // Only the four connection values are copied; AppCode stays null unless a caller sets
            // it.
            this.ServerName = p.ExampleName;
            this.DataBase = p.DBName;
            this.DbLogin = p.Account;
            this.DbPassword = p.Password;
        }

        /// <summary>
        /// 通过操作数据结构来执行数据
        /// </summary>
        /// <param name="SqlParts"></param>
        public void Add(IDALModel SqlParts)
        {
            // Any status other than Insert, Update or Delete queues nothing, and CreateSqlPart is
            // then never invoked.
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
                    return;
            }
        }
        public void Add(SqlTranParm objParm)
        {
            objParms.Add(objParm);
        }
        public void Add(String objParm)
        {
            // Raw text is queued with a null Parm, which the read methods treat as a statement
            // without parameters.
            objParms.Add(new SqlTranParm() { strSql = objParm });
        }
        /// <summary>
        /// 执行数据事务
        /// </summary>
        /// <returns></returns>
        public bool SubmitChanges(out int flowid)
        {
            // An empty queue returns false with flowid left at -1.
            flowid = -1;
            if (objParms == null || objParms.Count == 0)
            {
                //没有需要执行的数据
                return false;
            }
            //以下的语句定义新生成的ID使用
            objParms[objParms.Count - 1].strSql += ";select SCOPE_IDENTITY();";
            // The SELECT SCOPE_IDENTITY() appended to the final statement makes the value returned
            // here the identity generated by that statement; only a negative result counts as
            // failure, so zero passes.
            flowid = Dalservice.ExecuteSqlTranReturn(objParms);
            if (flowid < 0)
            {
                //处理失败
                return false;
            }
            return true;
        }
        /// <summary>
        /// 执行数据事务
        /// </summary>
        /// <returns></returns>
        public bool SubmitChanges()
        {
            // Forwards type 0; what the type value selects is decided inside ExecuteSqlTran.
            return SubmitChanges( 0);
        }

        public bool SubmitChanges(int  type)
        {
            int affect = -1;

            if (objParms == null || objParms.Count == 0)
            {
                //没有需要执行的数据
                return false;
            }

            // Any exception from the service is caught and turned into -1, so the caller only sees
            // false with no error detail.
            try
            {
                affect = Dalservice.ExecuteSqlTran(objParms,type);
            }
            catch
            {
                affect = -1;
            }
            
            // Zero affected rows still counts as success; only a negative count fails.
            if (affect < 0)
            {
                //处理失败
                return false;
            }
            return true;
        }
        /// <summary>
        /// 执行SQL查询单行的结果
        /// </summary>
        /// <returns></returns>
        public object GetSingle()
        {
            object obj = null;
            // Only the first queued statement is used and later ones are ignored; with an empty
            // queue this indexing throws. A null Parm is replaced by an empty parameter array.
            if (objParms[0].Parm == null)
            {
                obj = Dalservice.GetSingle(objParms[0].strSql, new SqlParameter[0]);
            }
            else
            {
                obj = Dalservice.GetSingle(objParms[0].strSql, objParms[0].Parm);
            }
            return obj;
        }
        /// <summary>
        /// 读取数据
        /// </summary>
        /// <returns></returns>
        public DataTable SelectData()
        {
            DataTable objDT = new DataTable();
            // A null Parm selects the parameterless Query call, otherwise Query2 receives the
            // parameters.
            if (objParms[0].Parm == null)
            {
                objDT = Dalservice.Query(objParms[0].strSql);
            }
            else
            {
                objDT = Dalservice.Query2(objParms[0].strSql, objParms[0].Parm);
            }
            return objDT;
        }
        /// <summary>
        /// 读取数据带分页
        /// </summary>
        /// <param name="OrderByStr"></param>
        /// <param name="FromIndex"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public DataSet SelectData(string OrderByStr, int FromIndex, int PageIndex, int PageSize)
        {
            // PageIndex is zero-based: PageIndex 2 with PageSize 10 gives BeginRow 20 and EndRow
            // 30, and the row filter keeps row numbers 21 through 30.
            int BeginRow = PageIndex * PageSize;
            int EndRow = (PageIndex + 1) * PageSize;
            DataSet objDS = new DataSet();
            if (objParms[0].Parm == null)
            {
                objDS = Dalservice.QueryDS(NewPageSql(objParms[0].strSql, OrderByStr, FromIndex, BeginRow, EndRow));
            }
            else
            {
                objDS = Dalservice.QueryDS(NewPageSql(objParms[0].strSql, OrderByStr, FromIndex, BeginRow, EndRow), objParms[0].Parm);
            }
            return objDS;
        }
        /// <summary>
        /// 将SQL返回到外层进行测试
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string TestSql(int index)
        {
            // An out-of-range index returns an empty string rather than throwing.
            if (index >= 0 && index < objParms.Count)
            {
                return objParms[index].strSql;
            }
            else
            {
                return "";
            }

        }

        public string TestParm(int index)
        {
            if (index >= 0 && index < objParms.Count)
            {
                StringBuilder objParmStr = new StringBuilder();
                if (objParms[index].Parm == null)
                {
                    return "";
                }
                // Builds name=value pairs joined by commas, for example @id=5,@name=abc.
                for (int i = 0; i < objParms[index].Parm.Length; i++)
                {
                    if (objParmStr.Length > 0)
                    {
                        objParmStr.Append(",");
                    }
                    objParmStr.Append(objParms[index].Parm[i].ParameterName);
                    objParmStr.Append("=");
                    objParmStr.Append(objParms[index].Parm[i].Value);
                }
                return objParmStr.ToString();
            }
            else
            {
                return "";
            }
        }

        public string TestSqlCount()
        {
            return objParms.Count.ToString();
        }

        /// <summary>
        /// 将现有的SQL语句转换成分页SQL
        /// </summary>
        public string NewPageSql(string OldSql, string OrderByString, int FromIndex, int BeginRow, int EndRow)
        {
            // The count statement comes first and the paged statement second, so the batch yields
            // the total count result set before the page rows.
            StringBuilder objStringBuilder = new StringBuilder();
            //创建列数的SQL
            objStringBuilder.Append(NewCountSql(OldSql, FromIndex));
            //创建带分页的SQL
            objStringBuilder.Append(NewSqlByPage(OldSql, OrderByString, FromIndex, BeginRow, EndRow));
            return objStringBuilder.ToString();
        }
        public string NewSqlByPage(string OldSql, string OrderByString, int FromIndex, int BeginRow, int EndRow)
        {
            StringBuilder objStringBuilder = new StringBuilder();
            objStringBuilder.Append(" SELECT * FROM (");
            int FromArea = 0;
            // Each pass searches case-insensitively for the next "FROM" starting one character
            // past the previous hit, so FromIndex 2 picks the second occurrence. FromIndex 0
            // leaves the position at 0. Any substring match counts, including "FROM" inside longer
            // words.
            for (int i = 0; i < FromIndex; i++)
            {
                FromArea = OldSql.IndexOf("FROM", FromArea + 1, StringComparison.OrdinalIgnoreCase);
            }
            // With "SELECT a FROM T", FromIndex 1 and ORDER BY a, the FROM is at position 9,
            // giving "SELECT a  ,ROW_NUMBER() OVER (ORDER BY a) AS EVMETORRowNo FROM T" wrapped in
            // the outer SELECT.
            objStringBuilder.Append(OldSql.Insert(FromArea, " ,ROW_NUMBER() OVER (ORDER BY " + OrderByString + ") AS EVMETORRowNo "));
            objStringBuilder.Append(" ) AS SISSTEMPTABLE ");
            // BeginRow and EndRow are written as literal numbers, and the lower bound is exclusive
            // while the upper bound is inclusive.
            objStringBuilder.Append(" WHERE EVMETORRowNo > " + BeginRow.ToString() + " and EVMETORRowNo <= " + EndRow.ToString() + " ");
            return objStringBuilder.ToString();
        }
        public string NewCountSql(string OldSql, int FromIndex)
        {
            StringBuilder objStringBuilder = new StringBuilder();
            objStringBuilder.Append(" SELECT COUNT(*) ");
            int FromArea = 0;
            for (int i = 0; i < FromIndex; i++)
            {
                FromArea = OldSql.IndexOf("FROM", FromArea + 1, StringComparison.OrdinalIgnoreCase);
            }
            // Everything from the chosen FROM to the end is kept, so "SELECT a FROM T WHERE x=1"
            // becomes " SELECT COUNT(*) FROM T WHERE x=1 ; ".
            objStringBuilder.Append(OldSql.Substring(FromArea, OldSql.Length - FromArea));
            objStringBuilder.Append(" ; ");
            return objStringBuilder.ToString();
        }
    }
}
