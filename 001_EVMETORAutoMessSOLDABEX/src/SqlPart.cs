/*
 * Builds parameterized INSERT, UPDATE and DELETE statements from a list of SqlPart column
 * descriptions. Each SqlPart carries a column name, its SqlParameter and a role (InKeys, NotKeys
 * or Other) that decides where the column lands in the text. The static builders return the text
 * and the parameter array together in a SqlTranParm. The text refers to each column as @ plus
 * SqlPartName, so each part's SqlParameter must be named that way for the statement to bind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

namespace EVMETOR.AutoMess_SOLDABEX
{  
    public class SqlPart
    {
        private string _SqlPartName;
        private SqlPartColumnType _SqlPartTypeE;
        private SqlParameter _SqlParams;
        private SqlPartValueType _SqlPartValueE;
        public SqlPart()
        { 
        }

        /// <summary>
        /// Stores the four values as given; nothing is checked, and the parameter's name is not
        /// tied to SPName here.
        /// </summary>
        public SqlPart(string SPName, SqlParameter NewParams,SqlPartColumnType SPE, 
            SqlPartValueType SVE)
        {
         _SqlPartName = SPName;
         _SqlPartTypeE=SPE;
         _SqlParams=NewParams; 
         _SqlPartValueE = SVE;
        }
        public string  SqlPartName
        {
            get
            {
                return _SqlPartName;
            }
            set 
            {
                _SqlPartName = value;
            }
        } 
        //是Key,非Key
        public SqlPartColumnType SqlPartTypeE
        {
            get
            {
                return _SqlPartTypeE;
            }
            set
            {
                _SqlPartTypeE = value;
            }
        }

        public SqlPartValueType SqlPartValueE
        {
            get
            {
                return _SqlPartValueE;
            }
            set 
            {
                _SqlPartValueE = value;
            }
        }
        public SqlParameter SqlParams
        {
            get
            {
                return _SqlParams;
            }
            set 
            {
                _SqlParams = value;
            }
        }

        //拼装成insert sql语句
        public static SqlTranParm InsertSql(string strtablename, List<SqlPart>  modelDb)
        {
            // A null list or a blank table name yields null; an empty list still produces a
            // statement, with empty column and value lists.
            if (modelDb == null || strtablename == null || strtablename.Trim().Length == 0)
                return null;

            SqlTranParm model = new SqlTranParm();
            List<SqlParameter> p = new List<SqlParameter>();
            StringBuilder sbvalue = new StringBuilder();
            StringBuilder sbname = new StringBuilder();

            StringBuilder sbbase = new StringBuilder();
            sbbase.Append("INSERT INTO ");
            sbbase.Append(strtablename);
            sbbase.Append("({0}) VALUES ({1})");

            for (int i = 0; i < modelDb.Count; ++i)
            {
                // Other parts are left out of the column and value lists, but their parameters are
                // still added below. Example: A (InKeys), B (NotKeys) and C (Other) on table T
                // give INSERT INTO T(A , B) VALUES (@A , @B) with three parameters.
                if (modelDb[i].SqlPartTypeE != SqlPartColumnType.Other)
                {
                    if (sbname.Length > 0)
                        sbname.Append(" , ");
                    sbname.Append(modelDb[i].SqlPartName);

                    if (sbvalue.Length > 0)
                        sbvalue.Append(" , ");
                    sbvalue.Append("@");
                    sbvalue.Append(modelDb[i].SqlPartName);
                }

                p.Add(modelDb[i].SqlParams);
            }

            // The table name was appended into the format string, so any braces in it would be
            // read as placeholders by string.Format.
            model.strSql = string.Format(sbbase.ToString(), sbname.ToString(), sbvalue.ToString());
            model.Parm = p.ToArray();
            return model;
        }

        //拼装成update sql语句
        public static SqlTranParm UpdateSql(string strtablename, List<SqlPart> modelDb)
        {
            if (modelDb == null || strtablename == null || strtablename.Trim().Length == 0)
                return null;

            SqlTranParm model = new SqlTranParm();
            List<SqlParameter> p = new List<SqlParameter>();

            StringBuilder sbbase = new StringBuilder();
            sbbase.Append(" UPDATE ");
            sbbase.Append(strtablename);           
            sbbase.Append(" SET  {0} WHERE ({1})");

            StringBuilder sbcolumn = new StringBuilder();
            StringBuilder sbwhere = new StringBuilder();

            for (int i = 0; i < modelDb.Count; ++i)
            {
                // InKeys and Other parts form the AND-joined WHERE, and NotKeys parts form the SET
                // list. Example: A (InKeys) and B (NotKeys) on T give UPDATE T SET  B=@B WHERE
                // (A=@A); with no InKeys or Other part, the WHERE is left as ().
                if (modelDb[i].SqlPartTypeE == SqlPartColumnType.InKeys||modelDb[i].SqlPartTypeE == SqlPartColumnType.Other)
                {
                    if (sbwhere.Length > 0)
                        sbwhere.Append(" AND ");
                    sbwhere.Append(modelDb[i].SqlPartName);
                    sbwhere.Append("=@");
                    sbwhere.Append(modelDb[i].SqlPartName);
                    
                }
                else if (modelDb[i].SqlPartTypeE == SqlPartColumnType.NotKeys)
                {
                    if (sbcolumn.Length > 0)
                        sbcolumn.Append(" , ");
                    sbcolumn.Append(modelDb[i].SqlPartName);
                    sbcolumn.Append("=@");
                    sbcolumn.Append(modelDb[i].SqlPartName);  
                }

                // Every part's parameter is added, whichever clause it went to.
                p.Add(modelDb[i].SqlParams);
            }

            model.strSql = string.Format(sbbase.ToString(), sbcolumn.ToString(),sbwhere.ToString());
            model.Parm = p.ToArray();
            return model;
        }

        //拼装成delete sql语句
        //示例：DeleteSql("T_ETL_WEBCONFIG",listdb);
        public static SqlTranParm DeleteSql(string strtablename, List<SqlPart> modelDb)
        {
            if (modelDb == null || strtablename == null || strtablename.Trim().Length == 0)
                return null;

            SqlTranParm model = new SqlTranParm();
            List<SqlParameter> lp = new List<SqlParameter>();

            StringBuilder sbbase = new StringBuilder();
            StringBuilder sbkeyname=new StringBuilder();

            sbbase.Append(" DELETE FROM ");
            sbbase.Append(strtablename);
            sbbase.Append(" WHERE ({0})");


            for (int i = 0; i < modelDb.Count; ++i)
            {
                // Only InKeys and Other parts enter the WHERE and the parameter list; NotKeys
                // parts are dropped entirely here, unlike in InsertSql and UpdateSql. Example: A
                // (InKeys) and B (NotKeys) give DELETE FROM T WHERE (A=@A) with one parameter.
                if (modelDb[i].SqlPartTypeE == SqlPartColumnType.InKeys || modelDb[i].SqlPartTypeE == SqlPartColumnType.Other)
                {
                    if (sbkeyname.Length > 0)
                        sbkeyname.Append(" AND ");
                    sbkeyname.Append(modelDb[i].SqlPartName);
                    sbkeyname.Append("=@");
                    sbkeyname.Append(modelDb[i].SqlPartName);

                    lp.Add(modelDb[i].SqlParams);
                }           
               
            }

                // With no InKeys or Other part, the text becomes DELETE FROM T WHERE () with an
                // empty parameter array.
                model.strSql = string.Format(sbbase.ToString(),sbkeyname.ToString());
                model.Parm = lp.ToArray();
                return model;
        }

    }
}
