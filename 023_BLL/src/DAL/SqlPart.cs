/*
 * Describes one table column for generated SQL and turns a list of such columns into INSERT,
 * UPDATE or DELETE text plus a parameter array, returned together in a SqlTranParm. Each SqlPart
 * carries the column name, its SqlParameter and a SqlPartColumnType that decides where the column
 * lands. NO is left out of an INSERT column list but used as a key in UPDATE and DELETE, InKeys is
 * a key, and NotKeys becomes a SET column. The name is written into the text both as the column
 * and as the @ parameter, so it must match the ParameterName of its SqlParams.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class SqlPart
    {
        private string _SqlPartName;
        private SqlPartColumnType _SqlPartTypeE;
        private SqlParameter _SqlParams;
        private SqlPartValueType _SqlPartValueE;
        /// <summary>
        /// The parameterless constructor leaves the name and parameter null, so both must be set
        /// through the properties before the part reaches a builder.
        /// </summary>
        public SqlPart() { }
        public SqlPart(string SPName, SqlParameter NewParams, SqlPartColumnType SPE,SqlPartValueType SVE)
        {
            this._SqlPartName = SPName;
            this._SqlPartTypeE = SPE;
            this._SqlParams = NewParams;
            this._SqlPartValueE = SVE;
        }

        public string SqlPartName
        {
            get { return _SqlPartName; }
            set { _SqlPartName = value; }
        }
        public SqlPartColumnType SqlPartTypeE
        {
            get { return _SqlPartTypeE; }
            set { _SqlPartTypeE = value; }
        }
        public SqlPartValueType SqlPartValueE
        {
            get { return _SqlPartValueE; }
            set { _SqlPartValueE = value; }
        }
        public SqlParameter SqlParams
        {
            get { return _SqlParams; }
            set { _SqlParams = value; }
        }


        /// <summary>
        /// 拼接Insert语句
        /// </summary>
        /// <param name="strtablename">表名</param>
        /// <param name="modelDb">数据库列集合</param>
        /// <returns>表名和参数数组</returns>
        public static SqlTranParm InsertSql(string strtablename, List<SqlPart> modelDb)
        {
            // A null list, or a null, empty or blank table name, returns null instead of text. An
            // empty list passes this check and produces empty parentheses.
            if (modelDb == null || strtablename == null || strtablename.Trim().Length == 0)
                return null;
            SqlTranParm sqlPartInfo = new SqlTranParm();
            List<SqlParameter> sqlParamsList = new List<SqlParameter>();
            System.Text.StringBuilder sbselect = new System.Text.StringBuilder();
            System.Text.StringBuilder sbparams = new System.Text.StringBuilder();
            System.Text.StringBuilder sbwhere = new System.Text.StringBuilder();

            sbselect.Append("INSERT INTO ");
            sbselect.Append(strtablename);
            // string.Format fills {0} with the column list and {1} with the matching @ names after
            // the loop.
            sbselect.Append("({0}) VALUES ({1})");
            for (int i = 0; i < modelDb.Count; i++)
            {
                // Parts of type NO are left out of the text, but their parameter is still added
                // below, as is every part's. Example: id (NO) and name (NotKeys) on table t give
                // "INSERT INTO t(name) VALUES (@name)" with two parameters, id first.
                if (modelDb[i].SqlPartTypeE != SqlPartColumnType.NO)
                {
                    if (sbwhere.Length > 0)
                        sbwhere.Append(" , ");
                    sbwhere.Append(modelDb[i].SqlPartName);

                    if (sbparams.Length > 0)
                        sbparams.Append(" , ");
                    sbparams.Append("@");
                    sbparams.Append(modelDb[i].SqlPartName);
                }
                sqlParamsList.Add(modelDb[i].SqlParams);
            }
            sqlPartInfo.strSql = string.Format(sbselect.ToString(), sbwhere.ToString(), sbparams.ToString());
            sqlPartInfo.Parm = sqlParamsList.ToArray();
            return sqlPartInfo;
        }

        /// <summary>
        /// 拼接Update语句
        /// </summary>
        /// <param name="strtablename">表名</param>
        /// <param name="modelDb">数据库列集合</param>
        /// <returns>表名和参数数组</returns>
        public static SqlTranParm UpdateSql(string strtablename, List<SqlPart> modelDb)
        {
            if (modelDb == null || strtablename == null || strtablename.Trim().Length == 0)
                return null;
            SqlTranParm sqlPartInfo = new SqlTranParm();
            List<SqlParameter> sqlParamsList = new List<SqlParameter>();
            System.Text.StringBuilder sbselect = new System.Text.StringBuilder();
            sbselect.Append(" UPDATE ");
            sbselect.Append(strtablename);
            sbselect.Append(" SET  {0} WHERE ({1})");
            System.Text.StringBuilder sbcolumn = new System.Text.StringBuilder();
            System.Text.StringBuilder sbkeys = new System.Text.StringBuilder();
            // Example: id (InKeys) plus name and qty (NotKeys) on table t give " UPDATE t SET
            // name=@name , qty=@qty WHERE (id=@id)", with the parameters in list order.
            for (int i = 0; i < modelDb.Count; i++)
            {
                // Key columns are appended to the WHERE text as "name=@name" pairs joined by AND.
                if (modelDb[i].SqlPartTypeE == SqlPartColumnType.InKeys || modelDb[i].SqlPartTypeE == SqlPartColumnType.NO)
                {
                    if (sbkeys.Length > 0)
                        sbkeys.Append(" AND ");
                    sbkeys.Append(modelDb[i].SqlPartName + "=@" + modelDb[i].SqlPartName);
                }
                else if (modelDb[i].SqlPartTypeE == SqlPartColumnType.NotKeys)
                {
                    if (sbcolumn.Length > 0)
                        sbcolumn.Append(" , ");
                    sbcolumn.Append(modelDb[i].SqlPartName + "=@" + modelDb[i].SqlPartName);
                }
                // Every part's parameter is added, whichever clause it joined, including a type
                // that matched neither branch.
                sqlParamsList.Add(modelDb[i].SqlParams);
            }
            sqlPartInfo.strSql = string.Format(sbselect.ToString(), sbcolumn.ToString(), sbkeys.ToString());
            sqlPartInfo.Parm = sqlParamsList.ToArray();
            return sqlPartInfo;
        }

        /// <summary>
        /// 拼接Delete语句
        /// </summary>
        /// <param name="strtablename">表名</param>
        /// <param name="modelDb">数据库列集合</param>
        /// <returns>表名和参数数组</returns>
        public static SqlTranParm DeleteSql(string strtablename, List<SqlPart> modelDb)
        {
            if (modelDb == null || strtablename == null || strtablename.Trim().Length == 0)
                return null;
            SqlTranParm sqlPartInfo = new SqlTranParm();
            List<SqlParameter> sqlParamsList = new List<SqlParameter>();

            System.Text.StringBuilder sbselect = new System.Text.StringBuilder();
            System.Text.StringBuilder sbkeys = new System.Text.StringBuilder();
            sbselect.Append(" DELETE FROM ");
            sbselect.Append(strtablename);
            sbselect.Append(" WHERE ({0})");

            for (int i = 0; i < modelDb.Count; i++)
            {
                // Only key parts are used here, and unlike the insert and update builders only
                // their parameters are collected. Example: keys id and shop give " DELETE FROM t
                // WHERE (id=@id AND shop=@shop)".
                if (modelDb[i].SqlPartTypeE == SqlPartColumnType.InKeys || modelDb[i].SqlPartTypeE == SqlPartColumnType.NO)
                {

                    if (sbkeys.Length > 0)
                        sbkeys.Append(" AND ");
                    sbkeys.Append(modelDb[i].SqlPartName + "=@" + modelDb[i].SqlPartName);
                    sqlParamsList.Add(modelDb[i].SqlParams);
                }
            }
            sqlPartInfo.strSql = string.Format(sbselect.ToString(), sbkeys.ToString());
            sqlPartInfo.Parm = sqlParamsList.ToArray();
            return sqlPartInfo;
        }
    }
}
