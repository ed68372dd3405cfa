/*
 * Reads and writes t_sys_system parameter rows keyed by sys_var_id, and looks up members by mobile
 * number. Queries run either through the shared SqlHelper or through a DALService built from
 * explicitly passed server, database and login values. The public builders for SQL text and
 * parameters are shared by both GetModel overloads, Insert and Update, so each @name in the text
 * needs a parameter of the same name in the matching builder. Fetched rows are mapped to
 * t_sys_system by DataRowToModel.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace EVMETOR.AutoMess_SOLDABEX
{
	/// <summary>
	/// 数据访问类:SYSSystem
	/// </summary>
	public class SYSSystemDal
	{		

		/// <summary>
		/// 获取全部基本参数
		/// </summary>
		public t_sys_system GetModel(string sys_var_id)
		{		
			string strSql = GetModelSql();
            SqlParameter[] parameters = GetModelParamete(sys_var_id);
			
			t_sys_system modelInterface=new t_sys_system();
			System.Data.DataTable result=SqlHelper.GetData(strSql.ToString(),parameters);
			// Only the first returned row is mapped; with no row the caller gets null rather than
			// an empty model.
			if(result.Rows.Count > 0)
			{
				return DataRowToModel(result.DefaultView[0]);
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// 获取全部基本参数
        /// </summary>
        public t_sys_system GetModel(String ServerName,String DataBase,String DbLogin,String DbPassword, string sys_var_id)
        {
            string strSql = GetModelSql();
            SqlParameter[] parameters = GetModelParamete(sys_var_id);

            t_sys_system modelInterface = new t_sys_system();
            // A new DALService is built on every call from the passed values; nothing is cached
            // between calls.
            EVMETOR.AutoMess_SOLDABEX.DAL.IDAL dalservice = new EVMETOR.AutoMess_SOLDABEX.DAL.DALService(ServerName, DataBase, DbLogin, DbPassword);
            System.Data.DataTable result = dalservice.GetData(strSql.ToString(), parameters);
            if (result.Rows.Count > 0)
            {
                return DataRowToModel(result.DefaultView[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取全部基本参数
        /// </summary>
        public string GetModelSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select sys_var_id, sys_var_name, sys_var_value, is_changed, sys_var_desc, sys_ver_flag, sys_inited, memo  ");
            strSql.Append("  from t_sys_system ");
            strSql.Append(" where sys_var_id=@sys_var_id ");
            return strSql.ToString();
        }

        /// <summary>
        /// 获取全部基本参数
        /// </summary>
        public SqlParameter[] GetModelParamete(string sys_var_id)
        {
            // Same single key parameter as GetKeyParamete; both GetModel overloads take it from
            // here.
            SqlParameter[] parameters = new SqlParameter[] {			
					new SqlParameter("@sys_var_id", SqlDbType.VarChar,20)};
            parameters[0].Value = sys_var_id;
            return parameters;
        }


        /// <summary>
        /// 获取全部基本参数
        /// </summary>
        public t_sys_system DataRowToModel(DataRowView dr)
        {
            // Every column goes through ToString(), so a NULL column (DBNull) becomes an empty
            // string and no field is ever null. Writing such a model back through Update stores
            // empty strings, not NULL, because GetModelParamete maps only null to DBNull.
            return new t_sys_system
            {
                sys_var_id = dr["sys_var_id"].ToString(),
                sys_var_name = dr["sys_var_name"].ToString(),
                sys_var_value = dr["sys_var_value"].ToString(),
                is_changed = dr["is_changed"].ToString(),
                sys_var_desc = dr["sys_var_desc"].ToString(),
                sys_ver_flag = dr["sys_ver_flag"].ToString(),
                sys_inited = dr["sys_inited"].ToString(),
                memo = dr["memo"].ToString()
            };
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string sys_var_id)
		{
			// Runs the count(1) query with the key parameter; the true/false decision is made
			// inside SqlHelper.Exists.
			return SqlHelper.Exists(GetExistsSql(),GetKeyParamete(sys_var_id));
		}

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public string GetExistsSql()
        {
            // Exists relies on this count of matching keys; its key parameter comes from
            // GetKeyParamete.
            return "select count(1) from t_sys_system where sys_var_id = @sys_var_id";
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(t_sys_system modelInterface)
		{
            t_sys_system model = modelInterface;
            // Insert and Update both take their eight parameters from
            // GetModelParamete(t_sys_system), whose names match the @placeholders in GetInsertSql
            // and GetUpdateSql; whatever SqlHelper.ExecuteSql returns is passed straight back.
            return SqlHelper.ExecuteSql(GetInsertSql(),GetModelParamete(model));
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string GetInsertSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into t_sys_system(");
            strSql.Append("sys_var_id,sys_var_name,sys_var_value,is_changed,sys_var_desc,sys_ver_flag,sys_inited,memo");
            strSql.Append(") values (");
            strSql.Append("@sys_var_id,@sys_var_name,@sys_var_value,@is_changed,@sys_var_desc,@sys_ver_flag,@sys_inited,@memo");
            strSql.Append(") ");
            return strSql.ToString();
        }

		/// <summary>
		/// 修改配置数据
		/// </summary>
		public int Update(t_sys_system modelInterface)
		{
			t_sys_system model = modelInterface;
            return SqlHelper.ExecuteSql(GetUpdateSql(), GetModelParamete(model));
        }

        /// <summary>
        /// 修改配置数据
        /// </summary>
        public string GetUpdateSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update t_sys_system set ");
            // sys_var_id appears in both SET and WHERE with the same parameter, so Update rewrites
            // the other seven columns of the row matching the model's key and cannot change the
            // key itself.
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
        /// key
        /// </summary>
        public SqlParameter[] GetKeyParamete(string sys_var_id)
        {
            SqlParameter[] parameters = new SqlParameter[] {			
					new SqlParameter("@sys_var_id", SqlDbType.VarChar,20)};
            parameters[0].Value = sys_var_id;
            return parameters;
        }

        /// <summary>
        /// update model
        /// </summary>
        public SqlParameter[] GetModelParamete(t_sys_system model)
        {
            // Parameter order sets the indices used below: 0 is the key, 1 the name, and 2 to 7
            // the optional columns.
            SqlParameter[] parameters = new SqlParameter[] {			
					new SqlParameter("@sys_var_id", SqlDbType.VarChar,20),
					new SqlParameter("@sys_var_name", SqlDbType.VarChar,40),
					new SqlParameter("@sys_var_value", SqlDbType.VarChar,80),
					new SqlParameter("@is_changed", SqlDbType.Char,2),
					new SqlParameter("@sys_var_desc", SqlDbType.VarChar,100),
					new SqlParameter("@sys_ver_flag", SqlDbType.Char,1),
					new SqlParameter("@sys_inited", SqlDbType.Char,1),
					new SqlParameter("@memo", SqlDbType.VarChar,20)};
            // The key and name are assigned as they are; the six fields after them turn null into
            // DBNull.Value so they are sent as SQL NULL.
            parameters[0].Value = model.sys_var_id;			
			parameters[1].Value = model.sys_var_name;
			if(model.sys_var_value==null)
			{
			    parameters[2].Value = DBNull.Value;
			}
			else
			{
			    parameters[2].Value = model.sys_var_value;
			}
			if(model.is_changed==null)
			{
			    parameters[3].Value = DBNull.Value;
			}
			else
			{
			    parameters[3].Value = model.is_changed;
			}
			if(model.sys_var_desc==null)
			{
			    parameters[4].Value = DBNull.Value;
			}
			else
			{
			    parameters[4].Value = model.sys_var_desc;
			}
			if(model.sys_ver_flag==null)
			{
			    parameters[5].Value = DBNull.Value;
			}
			else
			{
			    parameters[5].Value = model.sys_ver_flag;
			}
			if(model.sys_inited==null)
			{
			    parameters[6].Value = DBNull.Value;
			}
			else
			{
			    parameters[6].Value = model.sys_inited;
			}
			if(model.memo==null)
			{
			    parameters[7].Value = DBNull.Value;
			}
			else
			{
			    parameters[7].Value = model.memo;
			}
            return parameters;
        }

        /// <summary>
        /// 根据手机号码判断是否已建档
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public Boolean IsBindMobile(String mobile)
        {
            // The second branch of the union counts only for an empty mobile: the decision-maker
            // operators with an openid then receive the WeChat notices.
            String sql = "select 1 from t_rm_vip_info where mobile=@mobile and isnull(openid,'')<>'' union " +
                                            " select 1 from t_sys_operator where decision_flag='1' and ISNULL(openid,'')<>'' and @mobile=''";
            // A null mobile is sent as an empty string, which makes the second SELECT apply; the
            // method returns true when either SELECT returns a row. Example: mobile "" with one
            // decision operator holding an openid gives true, while a non-empty mobile with no
            // member having both that mobile and an openid gives false.
            DataTable dt = SqlHelper.GetData(sql, new SqlParameter[] { new SqlParameter("@mobile", mobile ?? string.Empty) });
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 根据手机号码判断会员编号
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public String GetCardIDByMobile(String mobile)
        {
            // Only members with a non-empty openid count; if several share the mobile, there is no
            // ORDER BY, so which card_id comes back is not fixed.
            String sql = "select top 1 card_id from t_rm_vip_info where mobile=@mobile and isnull(openid,'')<>''";
            // Convert.ToString() turns an empty result into an empty string.
            return Convert.ToString(SqlHelper.GetSingle(sql, new SqlParameter[] { new SqlParameter("@mobile", mobile ?? string.Empty) }));
          
        }

        /// <summary>
        /// 根据手机号码判断会员编号
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public String GetCardIDByMobile(String ServerName, String DataBase, String DbLogin, String DbPassword,String mobile)
        {
            String sql = "select top 1 card_id from t_rm_vip_info where mobile=@mobile and isnull(openid,'')<>''";
            // Same query as the other overload, run through a DALService built for this call from
            // the passed connection values; the result is converted the same way.
            EVMETOR.AutoMess_SOLDABEX.DAL.IDAL dalservice = new EVMETOR.AutoMess_SOLDABEX.DAL.DALService(ServerName, DataBase, DbLogin, DbPassword);
            return Convert.ToString(dalservice.GetSingle(sql, new SqlParameter[] { new SqlParameter("@mobile", mobile ?? string.Empty) }));

        }

    } //end class
}
