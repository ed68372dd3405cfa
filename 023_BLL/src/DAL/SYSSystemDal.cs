/*
 * Reads and writes rows of the t_sys_system table, keyed by sys_var_id, and looks up members by
 * mobile number in t_rm_vip_info. Each operation pairs a SQL text builder with a parameter
 * builder: GetModelSql with GetModelParamete(string), GetExistsSql with GetKeyParamete, and
 * GetInsertSql and GetUpdateSql with GetModelParamete(model), whose eight parameter names must
 * match the @ names in those texts. Queries run through the static SqlHelper. The overloads taking
 * server, database, login and password instead build a DALService for that connection on each
 * call. Fetched rows are turned into t_sys_system objects by DataRowToModel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    /// <summary>
    /// Has no fields, so every call stands alone and an instance can be created for each use.
    /// </summary>
    public class SYSSystemDal
    {
        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.t_sys_system GetModel(string sys_var_id)
        {
            // The query and its single key parameter come from the same builders the connection
            // overload uses, so both overloads return the same row shape.
            string sql = GetModelSql();

            SqlParameter[] parameters = GetModelParamete(sys_var_id);
            Model.t_sys_system model = new Model.t_sys_system();
            DataTable dt = SqlHelper.GetData(sql.ToString(), parameters);
            // Only the first row is mapped; because sys_var_id is the WHERE key, a second row
            // would need a duplicate id in the table. When nothing matches, the method returns
            // null rather than an empty model.
            if (dt.Rows.Count > 0)
            {
             return DataRowToModel(dt.DefaultView[0]);;
            }
            else
            {
                return null;
            }
        }

        public Model.t_sys_system GetModel(string ServerName, string DataBase, string DbLogin, string DbPassword, string sys_var_id)
        {
            string sql = GetModelSql();

            SqlParameter[] parameters = GetModelParamete(sys_var_id);
            Model.t_sys_system model = new Model.t_sys_system();
            // A new DALService is built from the four connection values on every call, and the
            // query runs on that connection rather than through SqlHelper.
            IDAL idal = new DAL.DALService(ServerName, DataBase, DbLogin, DbPassword);
            DataTable dt = idal.GetData(sql.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {
                return DataRowToModel(dt.DefaultView[0]);;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体 Sql
        /// </summary>
        public string GetModelSql()
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // DataRowToModel reads these eight column names by name. If one is dropped from the
            // select, that lookup throws.
            strSql.Append("select sys_var_id, sys_var_name, sys_var_value, is_changed, sys_var_desc, sys_ver_flag, sys_inited, memo  ");
            strSql.Append("  from t_sys_system ");
            strSql.Append(" where sys_var_id=@sys_var_id ");
            return strSql.ToString();
        }
        /// <summary>
        /// 得到一个对象实体 SqlParameter
        /// </summary>
        public SqlParameter[] GetModelParamete(string sys_var_id)
        {
            // @sys_var_id is declared as VarChar with size 20, the same declaration GetKeyParamete
            // and GetModelParamete(model) give it.
            SqlParameter[] parameters = {
					new SqlParameter("@sys_var_id", SqlDbType.VarChar,20)			};
            parameters[0].Value = sys_var_id;

            return parameters;
        }

        /// <summary>
        /// 得到一个对象实体 DataRow
        /// </summary>
        public Model.t_sys_system DataRowToModel(DataRowView dr)
        {
            Model.t_sys_system model = new Model.t_sys_system();

            // Every column goes through ToString(), so a NULL column, which arrives as DBNull, is
            // stored as an empty string; properties filled here are never null, only empty.
            model.sys_var_id = dr["sys_var_id"].ToString();
            model.sys_var_name = dr["sys_var_name"].ToString();
            model.sys_var_value = dr["sys_var_value"].ToString();
            model.is_changed = dr["is_changed"].ToString();
            model.sys_var_desc = dr["sys_var_desc"].ToString();
            model.sys_ver_flag = dr["sys_ver_flag"].ToString();
            model.sys_inited = dr["sys_inited"].ToString();
            model.memo = dr["memo"].ToString();

            return model;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sys_var_id)
        {
            // Sends the count(1) query with the key parameter; SqlHelper.Exists decides how the
            // count becomes true or false.
            return SqlHelper.Exists(GetExistsSql(), GetKeyParamete(sys_var_id));
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public string GetExistsSql()
        {
            return "select count(1) from t_sys_system where sys_var_id = @sys_var_id";
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(Model.t_sys_system modelInterface)
        {
            Model.t_sys_system model = modelInterface;
            // The insert text and the model parameters are built separately, so the eight @ names
            // in GetInsertSql must stay in step with GetModelParamete(model). The result is
            // whatever SqlHelper.ExecuteSql returns.
            return SqlHelper.ExecuteSql(GetInsertSql(), GetModelParamete(model));
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string GetInsertSql()
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into t_sys_system(");
            strSql.Append("sys_var_id,sys_var_name,sys_var_value,is_changed,sys_var_desc,sys_ver_flag,sys_inited,memo");
            strSql.Append(") values (");
            strSql.Append("@sys_var_id,@sys_var_name,@sys_var_value,@is_changed,@sys_var_desc,@sys_ver_flag,@sys_inited,@memo");
            strSql.Append(") ");
            return strSql.ToString();
        }



        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Model.t_sys_system modelInterface)
        {
            Model.t_sys_system model = modelInterface;
            // Uses the same eight parameters as Insert, and the row to change is found by
            // model.sys_var_id.
            return SqlHelper.ExecuteSql(GetUpdateSql(), GetModelParamete(model));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public string GetUpdateSql()
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update t_sys_system set ");
            // sys_var_id is set from the same parameter the WHERE clause matches on, so it is
            // rewritten to its own value and an update cannot move a row to a new key.
            strSql.Append(" sys_var_id = @sys_var_id , ");
            strSql.Append(" sys_var_name = @sys_var_name , ");
            strSql.Append(" sys_var_value = @sys_var_value , ");
            strSql.Append(" is_changed = @is_changed , ");
            strSql.Append(" sys_var_desc = @sys_var_desc , ");
            strSql.Append(" sys_ver_flag = @sys_ver_flag , ");
            strSql.Append(" sys_inited = @sys_inited , ");
            strSql.Append(" memo = @memo  ");
            strSql.Append(" where sys_var_id=@sys_var_id  ");
            return strSql.ToString();
        }
        /// <summary>
        /// Builds the same single VarChar(20) key parameter as GetModelParamete(string); Exists
        /// uses this one.
        /// </summary>
        public SqlParameter[] GetKeyParamete(string sys_var_id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@sys_var_id", SqlDbType.VarChar,20)			};
            parameters[0].Value = sys_var_id;

            return parameters;
        }

        public SqlParameter[] GetModelParamete(Model.t_sys_system model)
        {
            // The order here fixes the indexes used below, from 0 for sys_var_id to 7 for memo.
            // Declared sizes differ per column, for example memo is VarChar(20) while sys_var_desc
            // is VarChar(100).
            SqlParameter[] parameters = {
					new SqlParameter("@sys_var_id", SqlDbType.VarChar,20) ,           
                        new SqlParameter("@sys_var_name", SqlDbType.VarChar,40) ,           
                        new SqlParameter("@sys_var_value", SqlDbType.VarChar,80) ,           
                        new SqlParameter("@is_changed", SqlDbType.Char,2) ,           
                        new SqlParameter("@sys_var_desc", SqlDbType.VarChar,100) ,           
                        new SqlParameter("@sys_ver_flag", SqlDbType.Char,1) ,           
                        new SqlParameter("@sys_inited", SqlDbType.Char,1) ,           
                        new SqlParameter("@memo", SqlDbType.VarChar,20) };
            // The id and name are assigned as given; only the six fields after them are checked
            // for null.
            parameters[0].Value = model.sys_var_id;
            parameters[1].Value = model.sys_var_name;
            // A null field becomes DBNull.Value, so the column is written as SQL NULL. An empty
            // string is sent as an empty string, not as NULL.
            if (model.sys_var_value == null)
            {
                parameters[2].Value = DBNull.Value;
            }
            else
            {
                parameters[2].Value = model.sys_var_value;
            }
            if (model.is_changed == null)
            {
                parameters[3].Value = DBNull.Value;
            }
            else
            {
                parameters[3].Value = model.is_changed;
            }
            if (model.sys_var_desc == null)
            {
                parameters[4].Value = DBNull.Value;
            }
            else
            {
                parameters[4].Value = model.sys_var_desc;
            }
            if (model.sys_ver_flag == null)
            {
                parameters[5].Value = DBNull.Value;
            }
            else
            {
                parameters[5].Value = model.sys_ver_flag;
            }
            if (model.sys_inited == null)
            {
                parameters[6].Value = DBNull.Value;
            }
            else
            {
                parameters[6].Value = model.sys_inited;
            }
            if (model.memo == null)
            {
                parameters[7].Value = DBNull.Value;
            }
            else
            {
                parameters[7].Value = model.memo;
            }


            return parameters;
        }
        #endregion  BasicMethod

        /// <summary>
        /// 判断电话是否已绑定
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public bool IsBindMobile(string mobile)
        {
            // The union's operator branch counts only for an empty mobile: the decision-maker
            // operators with an openid then receive the WeChat notices.
            string strSql = "select 1 from t_rm_vip_info where mobile=@mobile and isnull(openid,'')<>'' union " +
                " select 1 from t_sys_operator where decision_flag='1' and ISNULL(openid,'')<>'' and @mobile=''";
            SqlParameter[] parameters = {
                    new SqlParameter("@mobile", SqlDbType.VarChar) };
            // A null mobile is sent as an empty string, which is the value that turns on the
            // operator branch of the union.
            parameters[0].Value = mobile ?? string.Empty;
            DataTable dt = SqlHelper.GetData(strSql, parameters);
            // A row from either branch is enough; union folds the duplicate 1s together, and only
            // the row count is checked.
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// 根据手机号获取电子卡号
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public string GetCardIDByMobile(string mobile)
        {
            // If several members share the mobile and have an openid, top 1 returns just one of
            // them.
            string strSql = "select top 1 card_id from t_rm_vip_info where mobile=@mobile and isnull(openid,'')<>''";
            SqlParameter[] parameters = {
                    new SqlParameter("@mobile", SqlDbType.VarChar) };
            parameters[0].Value = mobile ?? string.Empty;
            DataTable dt = SqlHelper.GetData(strSql, parameters);
            // No match gives an empty string, not null, and ToString also turns a NULL card_id
            // into an empty string.
            return dt.Rows.Count > 0 ? dt.Rows[0]["card_id"].ToString() : string.Empty;
        }

        /// <summary>
        /// 根据手机号获取电子卡号
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public string GetCardIDByMobile(string ServerName, string DataBase, string DbLogin, string DbPassword, string mobile)
        {
            string strSql = "select top 1 card_id from t_rm_vip_info where mobile=@mobile and isnull(openid,'')<>''";
            SqlParameter[] parameters = {
                    new SqlParameter("@mobile", SqlDbType.VarChar) };
            parameters[0].Value = mobile ?? string.Empty;
            // The connection is built on each call from the four values. Convert.ToString maps a
            // null or DBNull single value to an empty string, the same result the overload above
            // gives for no match.
            IDAL idal = new DAL.DALService(ServerName, DataBase, DbLogin, DbPassword);
            // GetSingle's result is turned into text with Convert.ToString().
            return Convert.ToString(idal.GetSingle(strSql, parameters));
        }
    }
}
